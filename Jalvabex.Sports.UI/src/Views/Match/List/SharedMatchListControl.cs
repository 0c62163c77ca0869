/*
 * Shows a grouped, pull-to-refresh list of matches backed by a SharedMatchListViewModel. The
 * template's RefreshBox gets its items from a grouped CollectionViewSource that points at the view
 * model loader's MatchGroupList. When a matching view model arrives as DataContext, the control
 * links itself to it and runs a refresh. A refresh clears the loader, loads future matches, then
 * scrolls to the view model's current match. Pulling the header loads past matches and pulling the
 * footer loads future ones.
 */
using Jalvabex.Sports.UI.ViewModels.Match;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Jalvabex.Sports.Domain.Match;
using Windows.UI.Core;
using Jalvabex.Sports.UI.Views.Common;
using Windows.Foundation.Collections;

namespace Jalvabex.Sports.UI.Views.Match.List
{
    public class SharedMatchListControl : Windows.UI.Xaml.Controls.Control
    {
        #region Public Property
        public SharedMatchListViewModel VM;
        protected bool allowLoadMore = true;

        private CollectionViewSource MatchListSource;
        #endregion

        #region Constructor
        public SharedMatchListControl()
        {
            // Each top-level item is a group, and that group's "MatchList" property supplies its
            // rows.
            this.MatchListSource = new CollectionViewSource() { IsSourceGrouped = true, ItemsPath = new PropertyPath("MatchList") };
        }

        public async Task DataContextChangedWithLifeCycle(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if(args.NewValue is SharedMatchListViewModel)
            {
                VM = args.NewValue as SharedMatchListViewModel;
                // Gives the view model this control's Refresh, so reloads it triggers go through
                // the RefreshBox loading flow.
                VM.Refresh = Refresh;

                MatchListSource.Source = VM.MatchLoader.MatchGroupList;
                await Refresh();
            }
        }

        #endregion

        #region Override Methods
        protected override void OnApplyTemplate()
        {
            // The template must contain a RefreshBox named "listView". It is assigned only here,
            // so Refresh and ScrollIntoModel need the template applied first.
            this.listView = base.GetTemplateChild("listView") as RefreshBox;
            this.listView.FooterAction += listView_FooterAction;
            this.listView.HeaderAction += listView_HeaderAction;
            this.listView.Tapped += listView_Tapped;

            Binding binding = new Binding();
            binding.Source = MatchListSource;
            this.listView.SetBinding(ItemsControl.ItemsSourceProperty, binding);
        }

        /// <summary>
        /// A tap on a day's header opens the date picker.
        /// </summary>
        void listView_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            var element = e.OriginalSource as FrameworkElement;
            // Taps are ignored if the original element is not bound to a MatchGroupModel or if no
            // ShowCalendarAction has been set.
            if (element != null && element.DataContext is MatchGroupModel && ShowCalendarAction != null)
            {
                ShowCalendarAction();
            }
        }

        async Task listView_HeaderAction()
        {
            // allowLoadMore starts true, and subclasses can clear it to stop both past and future
            // paging.
            if (this.allowLoadMore)
            {
                await this.VM.LoadPassData();
            }
        }

        async Task listView_FooterAction()
        {
            if (this.allowLoadMore)
            {
                await this.VM.LoadFutureData();
            }
        }
        #endregion

        protected RefreshBox listView;

        public async Task Refresh()
        {
            await this.listView.Loading(this.LoadingAction);
        }

        private bool isScrollIntoAction;

        public Action ShowCalendarAction;

        public async Task RefreshLogic()
        {
            this.VM.MatchLoader.ClearData();
            // Reassigning Source after ClearData makes the view read the loader's current group
            // list again.
            this.MatchListSource.Source = this.VM.MatchLoader.MatchGroupList;

            await this.VM.LoadFutureData(); //Just Load Future Data. 

            this.ScrollIntoModel();
        }

        public void ScrollIntoModel()
        {
            //Sync The Current Match List
            this.listView.UpdateLayout();

            var currentModel = this.VM.GetCurrentMatchModel();

            if (currentModel != null)
            {
                this.listView.ScrollIntoView(currentModel, ScrollIntoViewAlignment.Leading);
            }
        }

        private async Task LoadingAction()
        {
            // Refresh runs this through RefreshBox.Loading rather than calling RefreshLogic
            // directly.
            await this.RefreshLogic();
        }
    }
}
