/*
 * Fetches per-sport match data through a REST service and reshapes it into MatchDataModel tables,
 * each with a header, an optional team and Data as rows of string cells in display order. Each
 * public Load method makes one call on the rest field, returns early on some failure conditions,
 * and builds its rows inline or through a private helper: GenerateCommonDataList,
 * GenerateBasketballPlayerData or GenerateBilliardMatchData. Where two teams' tables belong under
 * one heading, the second table's IsShowHeader is set true only when the first table was not
 * produced. The rest field is the only state the methods share, and they can be called in any
 * order.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Basketball.PlayerStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Billiard.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.FirstPublish;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Football.Timeline;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Other.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Match.Tennis.MatchStatistics;
using Jalvabex.Sports.Server.DTO.Match.Data.Team;
using Jalvabex.Sports.Server.Services.Match;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match.Data
{
    public class MatchDataServices
    {
        /// <summary>
        /// Created once per instance when the class is constructed; every Load method sends its
        /// request through this one service object.
        /// </summary>
        IMatchDataRestServices rest = Ioc<IMatchDataRestServices>.Create();
        /// <summary>
        /// Builds up to five tables, always in this order: head-to-head history, team one's recent
        /// results, team two's recent results, team one's future matches, team two's future
        /// matches. A section is produced only when its array is non-null and non-empty.
        /// </summary>
        public async Task<List<MatchDataModel>> LoadCommonData(string livecastId)
        {
            List<MatchDataModel> data = new List<MatchDataModel>();
            TeamMatchDataResultDTO result = await rest.LoadMatchCommonData(livecastId);
            // A non-zero status code is treated as failure. An empty list is returned instead of
            // null, so callers can iterate the result without a null check.
            if (result.Status.Code != 0)
                return data;
            TeamMatchDataDTO dto = result.Data;
            if (dto.HistoryMatchList != null && dto.HistoryMatchList.Length > 0)
            {
                List<List<string>> list = GenerateCommonDataList(dto.HistoryMatchList);
                data.Add(new MatchDataModel()
                {
                    Header = "历史交锋",
                    Data = list
                });
            }
            // RecentMatchList and FutureMatchList are looked up by the team ids in Info, so each
            // team's rows come from its own entry, not from list position.
            if (dto.RecentMatchList != null && dto.RecentMatchList[dto.Info.Team1Id].Length > 0)
            {
                data.Add(new MatchDataModel()
                {
                    Header = "近期战绩",
                    Team = dto.Info.Team1,
                    Data = GenerateCommonDataList(dto.RecentMatchList[dto.Info.Team1Id])
                });
            }
            if (dto.RecentMatchList != null && dto.RecentMatchList[dto.Info.Team2Id].Length > 0)
            {
                // The second team's table hides its header when the first team's table shows it, so
                // both teams' recent results appear under a single 近期战绩 header.
                data.Add(new MatchDataModel()
                {
                    Header = "近期战绩",
                    IsShowHeader = dto.RecentMatchList[dto.Info.Team1Id].Length == 0,
                    Team = dto.Info.Team2,
                    Data = GenerateCommonDataList(dto.RecentMatchList[dto.Info.Team2Id])
                });
            }

            // Future matches follow the same rule as recent results. For example, if team one has
            // 0 future matches and team two has 3, only team two's table is added, and its header
            // is shown.
            if (dto.FutureMatchList != null && dto.FutureMatchList[dto.Info.Team1Id].Length > 0)
            {
                data.Add(new MatchDataModel()
                {
                    Header = "未来比赛",
                    Team = dto.Info.Team1,
                    Data = GenerateCommonDataList(dto.FutureMatchList[dto.Info.Team1Id])
                });
            }
            if (dto.FutureMatchList != null && dto.FutureMatchList[dto.Info.Team2Id].Length > 0)
            {
                data.Add(new MatchDataModel()
                {
                    Header = "未来比赛",
                    IsShowHeader = dto.FutureMatchList[dto.Info.Team1Id].Length == 0,
                    Team = dto.Info.Team2,
                    Data = GenerateCommonDataList(dto.FutureMatchList[dto.Info.Team2Id])
                });
            }
            return data;
        }

        /// <summary>
        /// Turns each match into a three-cell row: the date, a score line, and LeagueType and Round
        /// joined with no separator. For example, teams "A" and "B" with scores "2" and "1" give "A
        /// 2-1 B". An empty array gives an empty list.
        /// </summary>
        private List<List<string>> GenerateCommonDataList(TeamMatchDetailDTO[] list)
        {
            var result = new List<List<string>>();
            foreach (var info in list)
            {
                result.Add(new List<string>()
                {
                    info.Date,
                    string.Format("{0} {1}-{2} {3}",info.Team1,info.Score1,info.Score2,info.Team2),
                    info.LeagueType+info.Round
                });
            }
            return result;
        }

        /// <summary>
        /// The first row labels six mirrored columns: number, position and player for team one,
        /// then player, position and number for team two. Each later row pairs the two teams'
        /// players at the same index.
        /// </summary>
        public async Task<List<MatchDataModel>> LoadFootballFirstPublish(string livecastId, string datafrom, string teamOneId, string teamTwoId)
        {
            FootballTeamFirstPubResultDTO result = await rest.LoadFootballFirstPub(livecastId, datafrom);
            List<List<string>> startinglineup = new List<List<string>>();
            startinglineup.Add(new List<string>() { "号码","位置","球员","球员","位置", "号码" });
            // Row count is the shorter of the two lineups, so players are paired by index and the
            // extra entries of the longer list are not read. For example, lineups of 13 and 11
            // give at most 11 rows.
            int length = result.DataDic[teamOneId].Length > result.DataDic[teamTwoId].Length ? result.DataDic[teamTwoId].Length : result.DataDic[teamOneId].Length;
            for (int i = 0; i < length;i++)
            {
                // Only team one's Status is tested. When it is "t", the whole row at that index is
                // skipped, so team two's player at the same index is left out as well.
                if(result.DataDic[teamOneId][i].Status!="t")
                {
                    startinglineup.Add(new List<string>()
                    {
                        result.DataDic[teamOneId][i].ShirtNumber,
                        result.DataDic[teamOneId][i].PositionLongCn,
                        result.DataDic[teamOneId][i].PlayerNameCn,
                        result.DataDic[teamTwoId][i].PlayerNameCn,
                        result.DataDic[teamTwoId][i].PositionLongCn,
                        result.DataDic[teamTwoId][i].ShirtNumber
                    });
                }
            }
            var model = new MatchDataModel();
            model.Header = "首发阵容";
            model.Data = startinglineup;
            return new List<MatchDataModel>() { model };
        }

        /// <summary>
        /// Unlike most methods here, this one returns null when the response is null, so callers
        /// must handle null and the list case separately.
        /// </summary>
        public async Task<List<MatchDataModel>> LoadFootballMatchStatistics(string livecastId, string datafrom)
        {
            FootballMatchStatisticsResultDTO result = await rest.LoadFootballMatchStatistics(livecastId,datafrom);
            if (result == null)
                return null;
            // The first two keys, in the dictionary's enumeration order, supply the left and right
            // columns. At least two entries are required, or keys[1] throws
            // ArgumentOutOfRangeException.
            List<string> keys = new List<string>(result.DataDic.Keys);
            var statisticslist = new List<List<string>>();
            // Each of the fifteen rows has the form left value, label, right value, so the label
            // sits centred between the two teams. PostDoor is turned into a string with ToString
            // to fit the string row.
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].TotalScoringAtt,"射门",result.DataDic[keys[1]].TotalScoringAtt
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].OntargetScoringAtt,"射正",result.DataDic[keys[1]].OntargetScoringAtt
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].PostDoor.ToString(),"射中门框",result.DataDic[keys[1]].PostDoor.ToString()
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].TotalPass,"传球",result.DataDic[keys[1]].TotalPass
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].TotalThroughBall,"直塞",result.DataDic[keys[1]].TotalThroughBall
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].TotalOffside,"越位",result.DataDic[keys[1]].TotalOffside
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].TotalTackle,"抢断",result.DataDic[keys[1]].TotalTackle
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].FkFoulWon,"任意球",result.DataDic[keys[1]].FkFoulWon
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].FkFoulLost,"犯规",result.DataDic[keys[1]].FkFoulLost
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].PassPercentage,"传球成功率",result.DataDic[keys[1]].PassPercentage
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].CrossPercentage,"传中成功率",result.DataDic[keys[1]].CrossPercentage
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].TacklePercentage,"抢断成功率",result.DataDic[keys[1]].TacklePercentage
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].AerialPercentage,"头球成功率",result.DataDic[keys[1]].AerialPercentage
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].PossessionPercentage,"控球率",result.DataDic[keys[1]].PossessionPercentage
            });
            statisticslist.Add(new List<string>()
            {
                result.DataDic[keys[0]].WonCorners,"角球",result.DataDic[keys[1]].WonCorners
            });
            var model = new MatchDataModel();
            model.Header = "比赛统计";
            model.Data = statisticslist;
            return new List<MatchDataModel>() { model };
        }

        /// <summary>
        /// Maps each timeline item to a model one-to-one and keeps the order of the response.
        /// Unlike the other loaders, this one does no status check.
        /// </summary>
        public async Task<List<MatchDataFootballTimelineModel>> LoadFootballTimelineData(string livecastId)
        {
            FootballTimelineResultDTO result = await rest.LoadFootballTimeline(livecastId);
            var list = new List<MatchDataFootballTimelineModel>();
            foreach(var item in result.Data)
            {
                list.Add(FootballTimelineDTOToModel(item));
            }
            return list;
        }

        /// <summary>
        /// Copies five fields and renames PlayerNameCn to Name. SlTeamId is what lets a view place
        /// each event on one team's side.
        /// </summary>
        private MatchDataFootballTimelineModel FootballTimelineDTOToModel(FootballTimelineItemDTO dto)
        {
            return new MatchDataFootballTimelineModel()
            {
                EventCode = dto.EventCode,
                EventCodeCn = dto.EventCodeCn,
                Name = dto.PlayerNameCn,
                Time = dto.Time,
                SlTeamId = dto.SlTeamId
            };
        }

        /// <summary>
        /// Returns an empty list when the status code is non-zero or Data.Status is "1". Otherwise
        /// it builds three rows: column labels, team one's period scores and team two's period
        /// scores, each ending with the full-game value.
        /// </summary>
        public async Task<List<MatchDataModel>> LoadBasketballMatchStatistics(string matchId,string type)
        {
            BasketballMatchStatisticsResultDTO result = await rest.LoadBasketballMatchStatistics(matchId,type);
            if (result.Status.Code != 0 || result.Data.Status=="1")
                return new List<MatchDataModel>();
            var quarterList = new List<string>()
            {
                "第1节","第2节","第3节","第4节"
            };
            // Periods beyond four are labelled as overtime. For example, Quarter "6" gives
            // overTime 2, which adds 加时1 and 加时2 after the four regular quarters.
            int overTime = Convert.ToInt32(result.Data.Quarter) - 4;
            if (overTime > 0)
            {
                for (int i = 0; i < overTime; i++)
                {
                    quarterList.Add("加时" + (i + 1));
                }
            }
            //统计lst
            var statisticList = new List<string>();
            statisticList.Add("球队");
            statisticList.AddRange(quarterList);
            statisticList.Add("全场");

            //节奏比分
            var team1scorelst = new List<string>();
            // Eight period slots are collected whatever Quarter is, and only the first scoreLength
            // of them are copied into the row.
            team1scorelst.Add(result.Data.Team1Score1);
            team1scorelst.Add(result.Data.Team1Score2);
            team1scorelst.Add(result.Data.Team1Score3);
            team1scorelst.Add(result.Data.Team1Score4);
            team1scorelst.Add(result.Data.Team1Score5);
            team1scorelst.Add(result.Data.Team1Score6);
            team1scorelst.Add(result.Data.Team1Score7);
            team1scorelst.Add(result.Data.Team1Score8);

            var team1list = new List<string>();
            team1list.Add(result.Data.Team1NameCn);
            // scoreLength is at least 4, so a game reported with fewer periods still fills all
            // four quarter columns. The label row holds 4 labels plus max(0, Quarter − 4) overtime
            // labels, which equals scoreLength, so the two rows line up. For example, Quarter "2"
            // gives 4 score cells under 第1节 to 第4节.
            int scoreLength = Convert.ToInt32(result.Data.Quarter) < 4 ? 4 : Convert.ToInt32(result.Data.Quarter);
            for (int i = 0; i < scoreLength; i++)
            {
                team1list.Add(team1scorelst[i]);
            }
            // The total score goes last, under the 全场 label that statisticList ends with.
            team1list.Add(result.Data.Team1Score);


            //节奏比分
            var team2scorelst = new List<string>();
            team2scorelst.Add(result.Data.Team2Score1);
            team2scorelst.Add(result.Data.Team2Score2);
            team2scorelst.Add(result.Data.Team2Score3);
            team2scorelst.Add(result.Data.Team2Score4);
            team2scorelst.Add(result.Data.Team2Score5);
            team2scorelst.Add(result.Data.Team2Score6);
            team2scorelst.Add(result.Data.Team2Score7);
            team2scorelst.Add(result.Data.Team2Score8);

            var team2list = new List<string>();
            team2list.Add(result.Data.Team2NameCn);
            for (int i = 0; i < scoreLength; i++)
            {
                team2list.Add(team2scorelst[i]);
            }
            team2list.Add(result.Data.Team2Score);

            var teamscorelist = new List<List<string>>();
            teamscorelist.Add(statisticList);
            teamscorelist.Add(team1list);
            teamscorelist.Add(team2list);

            var model = new MatchDataModel();
            model.Header = "比赛统计";
            model.Data = teamscorelist;
            return new List<MatchDataModel>() { model };
        }

        public async Task<List<MatchDataModel>> LoadBasketballPlayerStatistics(string matchId,string type)
        {
            var result = new List<MatchDataModel>();
            BasketballPlayerResultDTO dto = await rest.LoadBasketballPlayerStatistics(matchId, type);
            // Failure status or missing data gives an empty list, not null.
            if (dto.Status.Code != 0 || dto.Data == null)
                return result;
            // The guest team is added first and carries the visible header. The host table follows
            // with its header hidden, so both share 球员统计; alone, it shows the header itself.
            if (dto.Data.Guest != null && dto.Data.Guest.PlayerList!=null && dto.Data.Guest.PlayerList.Length > 0)
            {
                MatchDataModel guestPlayer = GenerateBasketballPlayerData(dto.Data.Guest);
                guestPlayer.Header = "球员统计";
                result.Add(guestPlayer);
            }

            if (dto.Data.Host != null && dto.Data.Host.PlayerList != null && dto.Data.Host.PlayerList.Length > 0)
            {
                MatchDataModel hostPlayer = GenerateBasketballPlayerData(dto.Data.Host);
                hostPlayer.Header = "球员统计";
                hostPlayer.IsShowHeader = result.Count == 0;
                result.Add(hostPlayer);
            }
            return result;
        }

        /// <summary>
        /// Builds one team's table: a twelve-column label row, then one row per player in the same
        /// column order. OffDef fills the 篮板 column, and Field, Three and Free are passed through
        /// as strings. Rows are appended to result.Data instead of replacing it. The caller sets
        /// Header and IsShowHeader.
        /// </summary>
        private MatchDataModel GenerateBasketballPlayerData(BasketballPlayerTeamDTO dto)
        {
            var headerLst = new List<string>()
            {
                "球员","时间","得分","篮板","助攻","抢断","盖帽","投篮","三分","罚球","失误","犯规"
            };
            var result = new MatchDataModel();
            result.Team = dto.TeamNameCn;
            result.Data.Add(headerLst);
            foreach (var info in dto.PlayerList)
            {
                result.Data.Add(new List<string>()
                {
                    info.PlayerNameCn,info.Minutes,info.Points.ToString(),info.OffDef.ToString(),info.Ass.ToString(),info.Ste.ToString(),
                    info.Blo.ToString(),info.Field,info.Three,info.Free,info.Turn.ToString(),info.Fouls.ToString()
                });
            }
            return result;
        }

        public async Task<List<MatchDataModel>> LoadTennisMatchStatistics(string livecastId,string datefrom)
        {
            var result = new List<MatchDataModel>();
            TennisMatchStatisticsResultDTO dto = await rest.LoadTennisMatchStatistics(livecastId, "bet007_tennis");
            var bScoreLst1 = new List<string>();
            // AddNotEmpty compacts the set scores. For example, AS1 "6", AS2 "4" and AS3 "" give a
            // two-entry list, so later sets shift left and the lists never contain empty entries.
            AddNotEmpty(bScoreLst1, dto.Data.AS1);
            AddNotEmpty(bScoreLst1, dto.Data.AS2);
            AddNotEmpty(bScoreLst1, dto.Data.AS3);
            AddNotEmpty(bScoreLst1, dto.Data.AS4);
            AddNotEmpty(bScoreLst1, dto.Data.AS5);

            var bScoreLst2 = new List<string>();
            AddNotEmpty(bScoreLst2, dto.Data.BS1);
            AddNotEmpty(bScoreLst2, dto.Data.BS2);
            AddNotEmpty(bScoreLst2, dto.Data.BS3);
            AddNotEmpty(bScoreLst2, dto.Data.BS4);
            AddNotEmpty(bScoreLst2, dto.Data.BS5);

            var PORecord = new List<string>();
            PORecord.Add("球员");
            // The set labels are numbered from player A's kept scores. Player B's row is built
            // from B's own list, so the two rows match only when both players have the same number
            // of non-empty sets.
            for (int i=0;i<bScoreLst1.Count;i++)
            {
                if (!string.IsNullOrEmpty(bScoreLst1[i]))
                {
                    PORecord.Add("第" + (i + 1) + "盘");
                }
            }
            PORecord.Add("全场");
            var PO1 = new List<string>();
            PO1.Add(dto.Data.AName1Cn);
            for(int i=0;i<bScoreLst1.Count;i++)
            {
                if (!string.IsNullOrEmpty(bScoreLst1[i]))
                {
                    PO1.Add(bScoreLst1[i]);
                }
            }
            // The overall score goes last in each player's row, under the 全场 label.
            PO1.Add(dto.Data.AScore);

            var PO2 = new List<string>();
            PO2.Add(dto.Data.BName1Cn);
            for (int i=0;i<bScoreLst2.Count;i++)
            {
                if (!string.IsNullOrEmpty(bScoreLst2[i]))
                {
                    PO2.Add(bScoreLst2[i]);
                }
            }
            PO2.Add(dto.Data.BScore);

            var finalData = new List<List<string>>();
            finalData.Add(PORecord);
            finalData.Add(PO1);
            finalData.Add(PO2);

            MatchDataModel model = new MatchDataModel();
            model.Header = "比赛统计";
            model.Data = finalData;
            result.Add(model);
            return result;
        }

        /// <summary>
        /// Appends content only when it is neither null nor empty, so the list never gains an empty
        /// cell.
        /// </summary>
        public void AddNotEmpty(List<string> list,string content)
        {
            if(!string.IsNullOrEmpty(content))
            {
                list.Add(content);
            }
        }

        /// <summary>
        /// Snooker.Round decides how frames are split into tables. With "1", GameSet holds a single
        /// frame count and one table is built. With "2", GameSet holds two comma-separated counts,
        /// giving a first-half and a second-half table. Any other value splits frames into one
        /// table per comma-separated count.
        /// </summary>
        public async Task<List<MatchDataModel>> LoadBilliardMatchStatistics(string livecastId,string datefrom)
        {
            BilliardMatchStatisticsResultDTO dto = await rest.LoadBilliardMatchStatistics(livecastId, datefrom);
            string[] roundScores = null;
            var result = new List<MatchDataModel>();
            switch (dto.Data.Extra.Snooker.Round)
            {
                case "1"://point
                    result.Add(new MatchDataModel()
                    {
                        Header = "比赛统计",
                        Data = GenerateBilliardMatchData(0,Convert.ToInt32(dto.Data.Extra.Snooker.GameSet), dto)
                    });
                    break;
                case "2"://局分拆分成上/下半场
                    // For example, GameSet "5,4" gives a first half covering frames 0 to 4,
                    // labelled 第1局 to 第5局, and a second half covering frames 5 to 8, labelled 第6局
                    // to 第9局.
                    roundScores = dto.Data.Extra.Snooker.GameSet.Split(new char[] { ',' });
                    result.Add(new MatchDataModel()
                    {
                        Header = "比赛统计-上半场",
                        Data = GenerateBilliardMatchData(0,Convert.ToInt32(roundScores[0]), dto)
                    });
                    result.Add(new MatchDataModel()
                    {
                        Header = "比赛统计-下半场",
                        Data = GenerateBilliardMatchData(Convert.ToInt32(roundScores[0]),
                        Convert.ToInt32(roundScores[0])+Convert.ToInt32(roundScores[1]), dto)
                    });
                    break;
                default://拆分成每局
                    roundScores = dto.Data.Extra.Snooker.GameSet.Split(new char[] { ',' });
                    int startIndex = 0;
                    for (int i = 0; i < roundScores.Length; i++)
                    {
                        result.Add(new MatchDataModel()
                        {
                            Header = string.Format("比赛统计-第{0}轮",i+1),
                            Data = GenerateBilliardMatchData(startIndex, startIndex + Convert.ToInt32(roundScores[i]), dto)
                        });
                        // startIndex adds up the frame counts, so frame numbering continues across
                        // rounds. For example, "3,2,4" gives the ranges [0,3), [3,5) and [5,9).
                        startIndex += Convert.ToInt32(roundScores[i]);
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Covers frames from startRound up to but not including endRound, with 1-based labels. A
        /// frame index past the end of SnookerNum gets an empty cell, so frames that have not been
        /// played still get a column in each player's row.
        /// </summary>
        private List<List<string>> GenerateBilliardMatchData(int startRound,int endRound,BilliardMatchStatisticsResultDTO dto)
        {
            var player1 = new List<string>();
            player1.Add("球员");
            for (int i = startRound; i < endRound; i++)
            {
                player1.Add("第" + (i + 1) + "局");
            }
            var player1Round = new List<string>();//主队选手
            var player2Round = new List<string>();//客队选手
            player1Round.Add(dto.Data.Team1);
            player2Round.Add(dto.Data.Team2);
            for (int i = startRound; i < endRound; i++)
            {
                player1Round.Add(i < dto.Data.Extra.SnookerNum.Length ? dto.Data.Extra.SnookerNum[i].Score1 : "");
                player2Round.Add(i < dto.Data.Extra.SnookerNum.Length ? dto.Data.Extra.SnookerNum[i].Score2 : "");
            }
            var playerList = new List<List<string>>();
            playerList.Add(player1);
            playerList.Add(player1Round);
            playerList.Add(player2Round);
            return playerList;
        }

        /// <summary>
        /// Builds a label row and one row per team for Q periods, followed by the full-game scores.
        /// The label row starts with a blank cell that sits above the team-name column.
        /// </summary>
        public async Task<List<MatchDataModel>> LoadOtherMatchStatistics(string livecastId)
        {
            OtherMatchStatisticsResultDTO dto = await rest.LoadOtherMatchStatistics(livecastId);
            var scoreList = new List<string>();
            var team1list = new List<string>();
            var team2list = new List<string>();
            scoreList.Add(" ");
            team1list.Add(dto.Data.Team1);
            team2list.Add(dto.Data.Team2);
            // Period i reads Team1Scores[i] and Team2Scores[i] starting from 1, so each array
            // needs at least Q + 1 entries, and index 0 is never shown. For example, Q = 3 reads
            // indices 1, 2 and 3.
            for (int i = 1;i<=dto.Data.Q;i++)
            {
                scoreList.Add(i.ToString());
                team1list.Add(dto.Data.Team1Scores[i]);
                team2list.Add(dto.Data.Team2Scores[i]);
            }
            scoreList.Add("全场");
            team1list.Add(dto.Data.Score1);
            team2list.Add(dto.Data.Score2);
            var result = new MatchDataModel();
            result.Header = "比赛统计";
            // Rows are appended to result.Data in order: label row, team one, team two.
            result.Data.Add(scoreList);
            result.Data.Add(team1list);
            result.Data.Add(team2list);
            return new List<MatchDataModel>() { result };
        }
    }
}
