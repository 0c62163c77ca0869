/*
 * Holds what the team detail page binds to for one team. Most display fields, including the
 * sign-in and subscription flags, raise a change notice on each assignment, so the page refreshes
 * when they change after load; TeamId and Type are plain. The TeamModel constructor copies only
 * the basic identity fields and leaves the rest at their defaults.
 */
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Match;
using System;

namespace Jalvabex.Sports.Domain.Team
{
    /// <summary>
    /// 球队详情页要显示的球队信息
    /// </summary>
    public class TeamDetailModel : NotifyBaseModel
    {
        
        /// <summary>
        /// 球队Id
        /// </summary>
        private string teamId;
        public string TeamId
        {
            get { return teamId; }
            // Raises no notice, so set it before the page binds.
            set { teamId = value; }
        }
        

         /// <summary>
        /// 球机Level
        /// </summary>
        private string level;
        public string Level
        {
            get { return level; }
            set { 
                level = value;
                // This setter and the other notifying setters raise even when the new value equals
                // the old one, because none of them compares the two.
                this.NotifyPropertyChange(() => Level);
            }
        }


        /// <summary>
        /// 球队名称
        /// </summary>
        private string teamName;
        public string TeamName
        {
            get { return teamName; }
            set
            {
                teamName = value;
                this.NotifyPropertyChange(() => TeamName);
            }
        }


        /// <summary>
        /// 球队Logo
        /// </summary>
        private string logo;
        public string Logo
        {
            get { return logo; }
            set
            {
                logo = value;
                this.NotifyPropertyChange(() => Logo);
            }
        }

        /// <summary>
        /// 是否主队(红旗标志)
        /// </summary>
        private bool isHomeTeam;
        public bool IsHomeTeam
        {
            get { return isHomeTeam; }
            set { 
                isHomeTeam = value;
                // The second constructor copies this from TeamModel.IsHomeTeam.
                this.NotifyPropertyChange(()=>IsHomeTeam);
            }
        }

        /// <summary>
        /// 经验值
        /// </summary>
        private string exp;
        public string Exp
        {
            get { return exp; }
            set { 
                exp = value;
                // Exp, Rank and SignNumber are strings, so numeric display or comparison needs
                // parsing.
                this.NotifyPropertyChange(() => Exp);
            }
        }

        /// <summary>
        /// 排名
        /// </summary>
        private string rank;
        public string Rank
        {
            get { return rank; }
            set { 
                rank = value;
                this.NotifyPropertyChange(() => Rank);
            }
        }

        /// <summary>
        /// 签到次数
        /// </summary>
        private string signNumber;
        public string SignNumber
        {
            get { return signNumber; }
            set { 
                signNumber = value;
                this.NotifyPropertyChange(() => SignNumber);
            }
        }

        /// <summary>
        /// 今日是否已经签到
        /// </summary>
        private bool isAlreadySign;
        public bool IsAlreadySign
        {
            get { return isAlreadySign; }
            set {
                isAlreadySign = value;
                this.NotifyPropertyChange(() => IsAlreadySign);
            }
        }

        private TeamTypeEnum type;
        /// <summary>
        /// 球队类型（足球、篮球）
        /// </summary>
        public TeamTypeEnum Type
        {
            get { return type; }
            // Unlike most fields here, Type raises no notice, so a change after binding is not
            // shown.
            set { type = value; }
        }

        private bool isSubscribe;
        /// <summary>
        /// 是否订阅
        /// </summary>
        public bool IsSubscribe {
            get { return isSubscribe; }
            set {
                isSubscribe = value; 
                // Neither constructor sets this, so it starts false.
                this.NotifyPropertyChange(()=>IsSubscribe);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TeamDetailModel()
        {
           
        }

        /// <summary>
        /// 根据TeamModel构造
        /// </summary>
        /// <param name="model"></param>
        public TeamDetailModel(TeamModel model)
        {
            // model must not be null. These setters raise notices during construction, before any
            // handler can have been attached.
            TeamName = model.Name;
            Logo = model.Logo;
            IsHomeTeam = model.IsHomeTeam;
            TeamId = model.Id;
            // Level, Exp, Rank, SignNumber, IsAlreadySign and IsSubscribe are not copied and keep
            // their defaults of null or false.
            Type = model.TeamType;
        }
    }
}
