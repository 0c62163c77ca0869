/*
 * Fetches sports ranking data from a REST service and reshapes each response into a MatchDataModel
 * table: a Header string plus rows of strings, where the first row always holds the column titles.
 * Each public Load method awaits one or more calls on the shared rest field and passes the
 * returned DTO arrays to a private Generate helper, which builds one table. Every public method
 * returns a list of tables, ordered as the calls are made. The CBA and football team methods wrap
 * their single table in a list so callers can treat all sports the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jalvabex.Sports.Common;
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Football;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.NBA;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Tennis;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.CBA;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.NBA;
using Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.Football;
using Jalvabex.Sports.Server.Services.MatchData;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class EventDataServices
    {
        /// <summary>
        /// The service is resolved through Ioc when the object is constructed, and every load
        /// method in the class shares this one instance.
        /// </summary>
        private IEventDataRestServices rest = Ioc<IEventDataRestServices>.Create();

        #region NBA
        public async Task<List<MatchDataModel>> LoadNBATeamRankingData()
        {
            // Only the "east" and "west" entries of DataDic are used, east first, so index 0 of
            // the returned list is always the eastern table.
            NBATeamRankingResultDTO resultDTO = await this.rest.LoadNBATeamRankingData();
            var result = new List<MatchDataModel>();

            result.Add(GenerateNBATeamRankingData(resultDTO.DataDic["east"],"东部排行"));
            result.Add(GenerateNBATeamRankingData(resultDTO.DataDic["west"],"西部排行"));

            return result;
        }

        /// <summary> 
        /// 根据NBATeamRankingDataDTO生成交互数据
        /// </summary> 
        private MatchDataModel GenerateNBATeamRankingData(NBATeamRankingDataDTO[] list, string header)
        {
            MatchDataModel result = new MatchDataModel();

            result.Header = header;
            // This title row fixes the seven-column layout, and each data row added below must
            // keep the same order.
            result.Data.Add(new List<string>
            {
                "排名",
                "球队",
                "胜场",
                "负场",
                "胜率",
                "胜差",
                "状态"
            });
            foreach(NBATeamRankingDataDTO data in list)
            {
                // The win rate is scaled and formatted with "0.##", so 0.6543 becomes "65.43%" and
                // 0.5 becomes "50%". The last cell joins Games and KindCn into one status string.
                result.Data.Add(new List<string>
                {
                    data.Rank,
                    data.NameCn,
                    data.Wins,
                    data.Losses,
                    (data.WinsLosseesPercent*100).ToString("0.##")+"%",
                    data.Number,
                    (data.Games + data.KindCn)
                });
            }

            return result;
        }

        public async Task<List<MatchDataModel>> LoadNBAPlayerRankingData()
        {
            List<MatchDataModel> result = new List<MatchDataModel>();

            // The nine requests run one after another, and each is awaited before the next starts,
            // so the total wait is the sum of all calls. If any call fails, the whole method fails
            // and no partial list is returned. Each request code is paired with the header and
            // stat-column title used for its table.
            NBAPlayerRankingResultDTO ptsPlayerRankingDataDTO = await this.rest.LoadNBAPlayerRankingData("1");
            result.Add(GenerateNBAPlayerRankingData(ptsPlayerRankingDataDTO.Data.Data,"得分榜","场均得分"));

            NBAPlayerRankingResultDTO rebPlayerRankingDataDTO = await this.rest.LoadNBAPlayerRankingData("2");
            result.Add(GenerateNBAPlayerRankingData(rebPlayerRankingDataDTO.Data.Data, "篮板榜", "场均篮板"));

            NBAPlayerRankingResultDTO astPlayerRankingDataDTO = await this.rest.LoadNBAPlayerRankingData("3");
            result.Add(GenerateNBAPlayerRankingData(astPlayerRankingDataDTO.Data.Data, "助攻榜", "场均助攻"));

            NBAPlayerRankingResultDTO stlPlayerRankingDataDTO = await this.rest.LoadNBAPlayerRankingData("4");
            result.Add(GenerateNBAPlayerRankingData(stlPlayerRankingDataDTO.Data.Data, "抢断榜", "场均抢断"));

            NBAPlayerRankingResultDTO bkPlayerRankingDataDTO = await this.rest.LoadNBAPlayerRankingData("5");
            result.Add(GenerateNBAPlayerRankingData(bkPlayerRankingDataDTO.Data.Data, "盖帽榜", "场均盖帽"));

            NBAPlayerRankingResultDTO toPlayerRankingDataDTO = await this.rest.LoadNBAPlayerRankingData("6");
            result.Add(GenerateNBAPlayerRankingData(toPlayerRankingDataDTO.Data.Data, "失误榜", "场均失误"));

            NBAPlayerRankingResultDTO dd3PlayerRankingDataDTO = await this.rest.LoadNBAPlayerRankingData("7");
            result.Add(GenerateNBAPlayerRankingData(dd3PlayerRankingDataDTO.Data.Data, "神投榜", "神投"));

            NBAPlayerRankingResultDTO fg3mPlayerRankingDataDTO = await this.rest.LoadNBAPlayerRankingData("8");
            result.Add(GenerateNBAPlayerRankingData(fg3mPlayerRankingDataDTO.Data.Data, "三分榜", "三分"));

            NBAPlayerRankingResultDTO ftmPlayerRankingDataDTO = await this.rest.LoadNBAPlayerRankingData("9");
            result.Add(GenerateNBAPlayerRankingData(ftmPlayerRankingDataDTO.Data.Data, "罚球榜", "罚球"));


            return result;
        }
        /// <summary> 
        /// 根据NBAPlayerRankingDataDTO生成交互数据
        /// </summary> 
        private MatchDataModel GenerateNBAPlayerRankingData(NBAPlayerRankingDataDTO[] list,string header,string colTitle)
        {
            MatchDataModel result = new MatchDataModel();

            result.Header = header;
            // The stat column title comes from the caller, so one helper serves every player
            // ranking category.
            result.Data.Add(new List<string>
            {
                "排名",
                "球员",
                "球队",
                colTitle,
            });
            // Each entry produces one four-cell row in the same order as the title row; an empty
            // array gives a table with only the title row.
            foreach (NBAPlayerRankingDataDTO data in list)
            {
                result.Data.Add(new List<string>
                {
                    data.Ranking,
                    data.FullnameCn,
                    data.TeamNameCn,
                    data.Stat,
                });
            }

            return result;
        }
        #endregion

        #region CBA
        /// <summary> 
        /// 获取CBA数据
        /// </summary> 
        /// <returns>比赛数据</returns>
        public async Task<List<MatchDataModel>> LoadCBATeamRankingData()
        {
            // Only a single table is built from this response; resultDto.Data supplies one row per
            // team.
            CBATeamRankingResultDTO resultDto = await this.rest.LoadCBATeamRankingData();
            MatchDataModel result = new MatchDataModel();

            result.Header = "CBA联赛常规赛排名";
            result.Data.Add(new List<string>
            {
                "排名",
                "球队",
                "胜",
                "负",
                "胜率",
                "主场战绩",
                "客场战绩",
                "每场得分",
                "每场丢分",
                "连胜/连负",
            });
            // Rows follow the order of resultDto.Data; Order is not used to sort them.
            foreach (CBATeamRankingDataDTO teamInfo in resultDto.Data)
            {
                // The home and away cells are built as wins + "胜" + losses + "负", so HostWin "12"
                // and HostLose "3" give "12胜3负". The streak cell shows the win streak when
                // ConsecWin converts to a number above zero, e.g. "4" gives "4连胜". Otherwise it
                // shows the losing streak, e.g. ConsecWin "0" with ConsecLose "2" gives "2连负".
                result.Data.Add(new List<string>
                {
                    teamInfo.Order.ToString(), 
                    teamInfo.Name, 
                    teamInfo.Win,
                    teamInfo.Lose, 
                    teamInfo.Shenglv, 
                    teamInfo.HostWin +"胜"+ teamInfo.HostLose+"负",
                    teamInfo.GuestWin + "胜" + teamInfo.GuestLose + "负",
                    teamInfo.ScoreAverage, 
                    teamInfo.LoseScoreAverage, 
                    Convert.ToInt32(teamInfo.ConsecWin) > 0 ? teamInfo.ConsecWin + "连胜" : teamInfo.ConsecLose + "连负" 
                });
            }


            
            // The single table is wrapped in a list to match the return type of the other load
            // methods.
            List<MatchDataModel> models = new List<MatchDataModel>();

            models.Add(result);
            return models;
        }
        #endregion

        #region Football
        /// <summary> 
        /// 获取足球球队排名数据
        /// </summary> 
        /// <returns>比赛数据</returns>
        public async Task<List<MatchDataModel>> LoadFootballTeamRankingData(string eventId)
        {
            // eventId is passed through unchanged to choose which competition's standings are
            // fetched.
            FootballTeamRankingResultDTO resultDto = await this.rest.LoadFootballTeamRankingData(eventId);
            MatchDataModel result = new MatchDataModel();

            result.Header = "积分榜";
            result.Data.Add(new List<string>
            {
                "排名",
                "球队",
                "积分",
                "场次",
                "胜",
                "平",
                "负",
                "净胜球"
            });
            // Groups appear in DataDic's key order. A non-empty key first adds a separator row
            // holding the group name plus seven empty cells, which keeps every row eight cells
            // wide. An empty key adds its teams directly, with no separator row.
            foreach (string group in resultDto.DataDic.Keys)
            {
                if (group.Length > 0)
                {
                    result.Data.Add(new List<string>
                    {
                        group,
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        ""
                    });
                }
                // Team rows are appended right after their group's separator, so one table holds
                // every group in sequence.
                foreach (FootballTeamRankingDataDTO teamInfo in resultDto.DataDic[group])
                {
                    result.Data.Add(new List<string>
                    {
                        teamInfo.TeamOrder.ToString(), 
                        teamInfo.TeamCn, 
                        teamInfo.Score,
                        teamInfo.Count, 
                        teamInfo.Win, 
                        teamInfo.Draw,
                        teamInfo.Lose,
                        teamInfo.Truegoal 
                    });
                }
            }

            List<MatchDataModel> models = new List<MatchDataModel>();

            models.Add(result);
            return models;
        }
        #endregion

        #region Football
        /// <summary> 
        /// 获取足球球员排名数据
        /// </summary> 
        /// <returns>比赛数据</returns>
        public async Task<List<MatchDataModel>> LoadFootballPlayerRankingData(string eventId)
        {
            List<MatchDataModel> result = new List<MatchDataModel>();

            // Ten requests share the same eventId and run one after another, so a failure stops
            // the method. The request code sent with code "11" uses its own helper because that
            // table has three count columns instead of one.
            FootballPlayerRankingResultDTO goalResult = await this.rest.LoadFootballPlayerRankingData("13", eventId);
            result.Add(GenerateFootballPlayerRankingData(goalResult.Data,"射手榜","进球"));

            FootballPlayerRankingResultDTO assistResult = await this.rest.LoadFootballPlayerRankingData("2", eventId);
            result.Add(GenerateFootballPlayerRankingData(assistResult.Data, "助攻榜", "助攻"));

            FootballPlayerRankingResultDTO redYellowResult = await this.rest.LoadFootballPlayerRankingData("11", eventId);
            result.Add(GenerateFootballPlayerCardRankingData(redYellowResult.Data));

            FootballPlayerRankingResultDTO minuteResult = await this.rest.LoadFootballPlayerRankingData("12", eventId);
            result.Add(GenerateFootballPlayerRankingData(minuteResult.Data, "出场时间", "分钟"));

            FootballPlayerRankingResultDTO threatenResult = await this.rest.LoadFootballPlayerRankingData("4", eventId);
            result.Add(GenerateFootballPlayerRankingData(threatenResult.Data, "传威胁球", "次数"));

            FootballPlayerRankingResultDTO stealResult = await this.rest.LoadFootballPlayerRankingData("7", eventId);
            result.Add(GenerateFootballPlayerRankingData(stealResult.Data, "抢断", "次数"));

            FootballPlayerRankingResultDTO defendResult = await this.rest.LoadFootballPlayerRankingData("10", eventId);
            result.Add(GenerateFootballPlayerRankingData(defendResult.Data, "解围", "次数"));

            FootballPlayerRankingResultDTO foulResult = await this.rest.LoadFootballPlayerRankingData("8", eventId);
            result.Add(GenerateFootballPlayerRankingData(foulResult.Data, "犯规", "次数"));

            FootballPlayerRankingResultDTO violatedResult = await this.rest.LoadFootballPlayerRankingData("9", eventId);
            result.Add(GenerateFootballPlayerRankingData(violatedResult.Data, "被侵犯", "次数"));

            FootballPlayerRankingResultDTO protectResult = await this.rest.LoadFootballPlayerRankingData("6", eventId);
            result.Add(GenerateFootballPlayerRankingData(protectResult.Data, "扑救", "次数"));
 

            return result;
        }

        /// <summary> 
        /// 根据FootballPlayerRankingDataDTO生成交互数据
        /// </summary> 
        private MatchDataModel GenerateFootballPlayerRankingData(FootballPlayerRankingDataDTO[] list, string header, string colName)
        {
            // Shared builder for the single-value player tables; colName labels the fourth column.
            MatchDataModel result = new MatchDataModel();

            result.Header = header;
            result.Data.Add(new List<string>
            {
                "排名",
                "球员",
                "球队",
                colName,
            });
            foreach (FootballPlayerRankingDataDTO data in list)
            {
                // Item is the one stat value for the requested category.
                result.Data.Add(new List<string>
                {
                    data.Num,
                    data.PlayerName,
                    data.TeamName,
                    data.Item
                });
            }

            return result;
        }
        /// <summary> 
        /// 根据FootballPlayerRankingDataDTO生成交互数据
        /// </summary> 
        private MatchDataModel GenerateFootballPlayerCardRankingData(FootballPlayerRankingDataDTO[] list)
        {
            // Unlike the other football tables, this one has a fixed header and three stat
            // columns.
            MatchDataModel result = new MatchDataModel();

            result.Header = "红黄榜";
            result.Data.Add(new List<string>
            {
                "排名",
                "球员",
                "球队",
                "红牌",
                "黄牌",
                "双黄牌",
            });
            foreach (FootballPlayerRankingDataDTO data in list)
            {
                // Item1, Item2 and Item3 fill the red card, yellow card and double yellow columns
                // in that order, matching the title row above.
                result.Data.Add(new List<string>
                {
                    data.Num,
                    data.PlayerName,
                    data.TeamName,
                    data.Item1,
                    data.Item2,
                    data.Item3
                });
            }

            return result;
        }
        #endregion

        #region Tennis
        /// <summary> 
        /// 获取网球球员排名数据
        /// </summary> 
        /// <returns>比赛数据</returns>
        public async Task<List<MatchDataModel>> LoadTennisPlayerRankingData()
        {
            List<MatchDataModel> result = new List<MatchDataModel>();

            // The second argument is empty for the ATP and WTA tables. The third call reuses
            // "wtas" with "中国" as the second argument and gets its own header.
            TennisPlayerRankingResultDTO atpResult = await this.rest.LoadTennisPlayerRankingData("atps", "");
            result.Add(GenerateTennisPlayerRankingData(atpResult.Data.Data,"ATP"));

            TennisPlayerRankingResultDTO wtaResult = await this.rest.LoadTennisPlayerRankingData("wtas", "");
            result.Add(GenerateTennisPlayerRankingData(wtaResult.Data.Data, "WTA"));

            TennisPlayerRankingResultDTO golderResult =await this.rest.LoadTennisPlayerRankingData("wtas", "中国");
            result.Add(GenerateTennisPlayerRankingData(golderResult.Data.Data, "金花军团"));

            return result;
        }

        /// <summary> 
        /// 根据TennisPlayerRankingDataDTO生成交互数据
        /// </summary> 
        private MatchDataModel GenerateTennisPlayerRankingData(TennisPlayerRankingDataDTO[] list, string header)
        {
            // All three tennis tables share this five-column layout.
            MatchDataModel result = new MatchDataModel();

            result.Header = header;
            result.Data.Add(new List<string>
            {
                "排名",
                "球员",
                "国家/地区",
                "积分",
                "参赛数量",
            });
            foreach (TennisPlayerRankingDataDTO data in list)
            {
                // Only the Playername1 and Nation1 fields of each entry are shown, together with
                // rank, score and match count.
                result.Data.Add(new List<string>
                {
                    data.Rank,
                    data.Playername1,
                    data.Nation1,
                    data.Score,
                    data.Matchcount,
                });
            }

            return result;
        }
        #endregion
    }
}
