/*
 * Holds one team's name, logo, id, home-team flag, sport type and its match info. The class
 * derives from NotifyBaseModel, but each setter here only stores the value in its field and calls
 * nothing else.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Common.CustomEnum;

namespace Jalvabex.Sports.Domain.Team
{
    public class TeamModel: NotifyBaseModel
    {
        private string name;
        private string logo;
        private string id;
        private bool isHomeTeam;
        /// <summary>
        /// Starts as 0, which is neither Football nor Basketball, until it is set.
        /// </summary>
        private TeamTypeEnum teamType;
        /// <summary>
        /// Refers to this team's match and stays null until it is assigned.
        /// </summary>
        private MatchInfoModel matchInfo;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Logo
        {
            get { return logo; }
            set { logo = value; }
        }
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        public bool IsHomeTeam
        {
            get { return isHomeTeam; }
            set { isHomeTeam = value; }
        }
        public TeamTypeEnum TeamType
        {
            get { return teamType; }
            set { teamType = value; }
        }
        public MatchInfoModel MatchInfo
        {
            get { return matchInfo; }
            set { matchInfo = value; }
        }
    }
}
