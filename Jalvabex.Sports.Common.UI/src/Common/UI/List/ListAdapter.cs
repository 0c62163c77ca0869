/*
 * Calls the data getter once and assigns its result as the list view's ItemsSource.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.Common.UI.List
{
    using System;

    class ListAdapter
    {
        public void Bind(ListViewBase listView, Func<IEnumerable<object>> dataGetter)
        {
            listView.ItemsSource = dataGetter();
        }
    }
}
