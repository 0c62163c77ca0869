/*
 * Declares a loading method that takes an index range and a cache flag.
 */
using System.Collections.Generic;

namespace Jalvabex.Sports.Common.UI.List
{
    class ListDataProvider
    {
        public void LoadData(int startIndex, int endIndex, bool isCache)
        {
        }
    }
}
