/*
 * Loads one page of matches, groups them, and records where the next page in each direction should
 * start. Load stores the direction, then the subclass's LoadByType fills MatchInfoList using
 * DateBegin. HandleData then groups those matches into MatchGroupList, marks their subscription
 * status and moves the saved begin values past the loaded range. The direction must be stored
 * before LoadByType runs, because DateBegin and TimeBegin pick the future or past pair from it.
 * ClearData empties both lists and, depending on the loader type, resets the future begin values.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Jalvabex.Sports.Common.Log;
using Jalvabex.Sports.Domain.Match;
using System;
using System.Threading.Tasks;
using Jalvabex.Sports.Server;
using Jalvabex.Sports.Server.Services;
using Jalvabex.Sports.Storage;

namespace Jalvabex.Sports.Domain.Services.Match.Loader
{
    public abstract class AbstractMatchListLoader : NotifyBaseModel
    {
        private ObservableCollection<MatchGroupModel> matchGroupList;

        private SubscribeMatchListModel subscribeMatchList;

        private MatchSubscribeServices subscribeService;

        private MatchGroupServices groupServices;

        protected MatchServices matchService;

        public List<MatchInfoModel> MatchInfoList { get; set; }

        public ObservableCollection<MatchGroupModel> MatchGroupList
        {
            get
            {
                return this.matchGroupList;
            }
            set
            {
                this.matchGroupList = value;
                this.NotifyPropertyChange(() => this.MatchGroupList);
            }
        }

        protected string LoadFutureDateBegin { get;  set; }

        protected string LoadFutureTimeBegin { get;  set; }

        protected string LoadPassDateBegin { get;  set; }

        protected string LoadPassTimeBegin { get;  set; }

        /// <summary>
        /// Picks which pair of begin values DateBegin and TimeBegin return; any value other than
        /// Future selects the past pair.
        /// </summary>
        protected HotMatchLoadDirect LoadDirect { get;  set; }
        /// <summary>
        /// 数据加载起始日期
        /// </summary>
        public string DateBegin
        {
            get
            {
                if (this.LoadDirect != HotMatchLoadDirect.Future)
                {
                    return this.LoadPassDateBegin;
                }
                return this.LoadFutureDateBegin;
            }
        }
        /// <summary>
        /// 数据加载起始时间
        /// </summary>
        public string TimeBegin
        {
            get
            {
                if (this.LoadDirect != HotMatchLoadDirect.Future)
                {
                    return this.LoadPassTimeBegin;
                }
                return this.LoadFutureTimeBegin;
            }
        }

        public AbstractMatchListLoader()
        {
            this.MatchGroupList = new ObservableCollection<MatchGroupModel>();
            this.MatchInfoList = new List<MatchInfoModel>();
            this.subscribeService = new MatchSubscribeServices();
            this.groupServices = new MatchGroupServices();
            this.matchService = new MatchServices();
        }

        /// <summary>
        /// 比赛请求方法
        /// </summary>
        protected abstract Task LoadByType();

        /// <summary>
        /// 加载数据
        /// </summary>
        public async Task<ObservableCollection<MatchGroupModel>> Load(HotMatchLoadDirect direct)
        {
            // Set before LoadByType, because subclasses read DateBegin, which depends on this
            // direction.
            this.LoadDirect = direct;
            await this.LoadByType();
            await this.HandleData();
            return this.MatchGroupList;
        }

        /// <summary>
        /// 处理数据
        /// </summary>
        public  async Task HandleData()
        {
            if (this.LoadDirect == HotMatchLoadDirect.Future)
            {
                this.groupServices.GenerateGroupByOrder(this.MatchGroupList, this.MatchInfoList);//按顺序生成组数据

            }
            else
            {
                this.groupServices.GenerateGroupByReverse(this.MatchGroupList, this.MatchInfoList);//倒序生成组数据
            }
            await this.SetModelSubscribeStatus();//设置比赛订阅状态
            // Runs after grouping because the new begin values are read from the first and last
            // groups.
            this.SetLoadDate();
        }
        /// <summary>
        /// 设置订阅状态
        /// </summary>
        private async Task SetModelSubscribeStatus()
        {
            // Stored subscriptions are reloaded for each match before its status is set; an empty
            // MatchInfoList loads nothing.
            foreach (var group in this.MatchInfoList)
            {
                this.subscribeMatchList = await this.subscribeService.LoadStorageMatch();
                this.subscribeService.SetMatchSubscribeStatus(this.subscribeMatchList, group);
            }
        }
        /// <summary>
        /// 设置数据加载起始时间
        /// </summary>
        private void SetLoadDate()
        {
            // The next future page starts one day after the last group and the next past page one
            // day before the first group. For a last group at day D, 20:00, the future begin
            // becomes D+1 with time 20:00:00, since the time of day is carried over. When
            // MatchGroupList is empty, both pairs keep their previous values.
            if (this.MatchGroupList.Count > 0)
            {
                this.LoadFutureDateBegin =
                    Convert.ToDateTime(this.MatchGroupList[this.MatchGroupList.Count - 1].MatchDate).AddDays(1).ToString("yyyy-MM-dd");
                this.LoadFutureTimeBegin =
                    Convert.ToDateTime(this.MatchGroupList[this.MatchGroupList.Count - 1].MatchDate).AddDays(1).ToString("HH:mm:ss");
            }

            if (this.MatchGroupList.Count > 0)
            {
                this.LoadPassDateBegin =
                    Convert.ToDateTime(this.MatchGroupList[0].MatchDate).AddDays(-1).ToString("yyyy-MM-dd");
                this.LoadPassTimeBegin =
                    Convert.ToDateTime(this.MatchGroupList[0].MatchDate).AddDays(-1).ToString("HH:mm:ss");
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearData()
        {
            // Event and subscription loaders clear both future begin values. Date loaders keep the
            // date given to their constructor. Any other loader restarts the future date at today
            // and keeps its future time. Past begin values are left as they were in every case.
            if (this is MatchByEventTop12Loader || this is MatchByEventLoader || this is MatchBySubscribeLoader)
            {
                this.LoadFutureDateBegin = "";
                this.LoadFutureTimeBegin = "";
            }
            else if (!(this is MatchByDateLoader))
            {
                this.LoadFutureDateBegin = DateTime.Now.ToString("yyyy-MM-dd");
            }
            this.MatchGroupList.Clear();
            this.MatchInfoList.Clear();
        }
    }
}
