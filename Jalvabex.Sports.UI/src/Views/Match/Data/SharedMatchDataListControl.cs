/*
 * Fills a stack panel with data for one match: Refresh runs the load inside the network holder's
 * Catch and then inside NormalWarning.DoBusyWork. The load clears the panel and picks a data type
 * from the match's discipline and league type. It adds a football timeline when that type is
 * FOOTBALL, then adds one item control for each table the view model returns. BindDataContext must
 * be called before a refresh, and the template must already be applied so the panel and holders
 * exist.
 */
using Jalvabex.Sports.Common.UI.Controls.ControlLifeCycle;
using Jalvabex.Sports.Common.UI.Controls.PlaceHolder;
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match;
using Jalvabex.Sports.UI.ViewModels.Match;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.Views.Match.Data
{
    public class SharedMatchDataListControl : Control
    {
        public ControlLifeCycleHelper lifeCycleHelper;
        protected SharedMatchDataListViewModel vm = new SharedMatchDataListViewModel();
        protected StackPanel sp;
        protected MatchInfoModel currentMatch;
        protected NetworkHolder networkHolder;
        protected EmptyHolder emptyHolder;
        protected MatchTypeServices typeServices = new MatchTypeServices();
        /// <summary>
        /// Looks up the template parts by name; each "as" cast leaves its field null if the part is
        /// missing or has another type.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            sp = GetTemplateChild("sp") as StackPanel;
            networkHolder = GetTemplateChild("networkHolder") as NetworkHolder;
            emptyHolder = GetTemplateChild("emptyHolder") as EmptyHolder;
        }

        /// <summary>
        /// Only stores the match; nothing loads until Refresh or RefreshWithHolder runs.
        /// </summary>
        public void BindDataContext(MatchInfoModel data)
        {
            currentMatch = data;
        }

        public async Task Refresh()
        {
            //first check network
            await networkHolder.Catch(RefreshWithBusyWork);
        }

        private async Task RefreshWithBusyWork()
        {
            await Jalvabex.Sports.Common.UI.NormalWarning.DoBusyWork(LoadData, null, false);
        }

        private async Task LoadData()
        {
            await RefreshWithHolder();
        }

        /// <summary>
        /// Public load path that skips the network check and busy wrapper that Refresh adds.
        /// </summary>
        public async Task RefreshWithHolder()
        {
            // Clearing first stops repeated refreshes from stacking old controls.
            sp.Children.Clear();
            var type = typeServices.GetDataType(currentMatch.Discipline, currentMatch.LeagueType);
            // The timeline is added before the awaited load, so it sits above every table.
            CreateFootballTimeline(currentMatch, type);
            var dt = await vm.Load(currentMatch, type);
            BindTable(dt);

            // The count includes the timeline, so a football match with zero tables still hides
            // the empty holder.
            emptyHolder.Visibility = sp.Children.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        protected void CreateFootballTimeline(MatchInfoModel matchInfoModel, MatchDataTypeEnum matchType)
        {
            if (matchType == MatchDataTypeEnum.FOOTBALL)
            {
                var ctrl = new FootballTimelineControl();
                ctrl.CurrentModel = matchInfoModel;
                sp.Children.Add(ctrl);
            }
        }

        /// <summary>
        /// Appends without clearing; each table becomes one MatchDataItemControl, in list order,
        /// with the table as its DataContext.
        /// </summary>
        protected void BindTable(List<DataTableWithStyleModel> dt)
        {
            foreach (var item in dt)
            {
                var dataItem = new MatchDataItemControl();
                dataItem.DataContext = item;
                sp.Children.Add(dataItem);
            }
        }
    }
}
