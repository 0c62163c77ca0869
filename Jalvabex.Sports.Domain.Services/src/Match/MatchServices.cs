/*
 * Turns match data from an IMatchRestServices instance into MatchInfoModel lists and picks which
 * match or date group to show first. Each Load method awaits one REST call, then
 * GenerateMatchModel or GenerateEventMatchModel turns the Full, Cur and Pre arrays into models
 * through MatchDTOToModel. GetCurrentMatchModel and FindMatchGroup work on groups that are already
 * built, comparing their date and time strings with DateTime.Now. Several paths read element 0 of
 * a list, so a group with no matches throws.
 */
using Jalvabex.Sports.Common.InversionofControl;
using Jalvabex.Sports.Domain.Common.CustomEnum;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Server.DTO.Match.Info;
using Jalvabex.Sports.Server.Services;
using Jalvabex.Sports.Server.Services.Match;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class MatchServices
    {
        public MatchInfoModel GetCurrentMatchModel(ObservableCollection<MatchGroupModel> groupList)
        {
            // Date matching is plain string equality, so group dates must use exactly the
            // yyyy-MM-dd format to match today.
            var group = groupList.FirstOrDefault(g => g.MatchDate == DateTime.Now.ToString("yyyy-MM-dd"));
            if (group == null)
            {
                // An empty list yields null; otherwise the first match of the group that
                // FindMatchGroup picks is used.
                if (groupList.Count == 0)
                {
                    return null;
                }
                return FindMatchGroup(groupList).MatchList[0];
            }
            var result = group.MatchList[0];
            // Walks matches in list order and stops at the first one whose time has not yet come,
            // keeping the last started match before it. A live match found first wins at once.
            // Example: at 15:00 with 10:00, 14:00 and 20:00 and none live, 14:00 is returned.
            foreach (var item in group.MatchList)
            {
                if (item.StatusEnum == MatchStatusEnum.Live)
                {
                    result = item;
                    break;
                }
                // A time-only string is parsed as that time on the current date.
                if (Convert.ToDateTime(item.Time) < DateTime.Now)
                {
                    result = item;
                }
                else
                {
                    break;
                }
            }
            return result;
        }

        public MatchGroupModel FindMatchGroup(ObservableCollection<MatchGroupModel> groupList)
        {
            var headDate = groupList[0].MatchDate;
            // A yyyy-MM-dd string parses to midnight, so today's group counts as earlier than now
            // here. If even the first group is in the future, it is returned.
            if (Convert.ToDateTime(headDate) > DateTime.Now)
            {
                return groupList[0];
            }
            var lastDate = groupList[groupList.Count - 1].MatchDate;
            if (Convert.ToDateTime(lastDate) < DateTime.Now)
            {
                return groupList[groupList.Count - 1];
            }
            // Otherwise this returns the first future date. Example: groups on the 1st, 3rd and
            // 5th, checked at noon on the 4th, give the 5th.
            foreach (var item in groupList)
            {
                if (Convert.ToDateTime(item.MatchDate) > DateTime.Now)
                {
                    return item;
                }
            }
            return groupList[0];
        }

        /// <summary>
        /// Resolved through Ioc when the instance is created and shared by all Load methods.
        /// </summary>
        private IMatchRestServices Rest = Ioc<IMatchRestServices>.Create();
        public async Task<List<MatchInfoModel>> LoadMatchByHot(string beginDate, HotMatchLoadDirect direct)
        {
            var response = await Rest.LoadMatchsByHot(beginDate, direct);
            return GenerateMatchModel(response);
        }

        public async Task<List<MatchInfoModel>> LoadMatchByEvent(string eventId, string beginDate, HotMatchLoadDirect direct)
        {
            var response = await Rest.LoadMatchsByEvent(eventId, beginDate, direct);
            return GenerateMatchModel(response);
        }

        public async Task<List<MatchInfoModel>> LoadMatchByEvent12(string eventId)
        {
            // Passes no begin date and the Full direction, so the list is built only from what the
            // server returns for the event.
            var response = await Rest.LoadMatchsByEvent(eventId, null, HotMatchLoadDirect.Full);
            return GenerateEventMatchModel(response);
        }

        /// <summary>
        /// Puts all Cur matches in the middle, then in each round appends the next Pre match and
        /// inserts Full matches from its end at the front, so Full keeps its own order. It stops
        /// once the count passes 11. Example: 2 Cur, 5 Pre and 5 Full give Full0 to Full4, Cur0,
        /// Cur1 and Pre0 to Pre4, which is 12 models.
        /// </summary>
        private List<MatchInfoModel> GenerateEventMatchModel(MatchResultDTO response)
        {
            List<MatchInfoModel> models = new List<MatchInfoModel>();
            int cur;
            for (cur = 0; cur < response.Data.Cur.Length; cur++)
            {
                models.Add(MatchDTOToModel(response.Data.Cur[cur]));
            }
            int count = models.Count;
            int pre = 0;
            do
            {
                if (pre < response.Data.Pre.Length)
                {
                    models.Add(MatchDTOToModel(response.Data.Pre[pre]));
                    count++;
                }
                if (count > 11)
                {
                    break;
                }
                if (pre < response.Data.Full.Length)
                {
                    models.Insert(0, MatchDTOToModel(response.Data.Full[response.Data.Full.Length - pre - 1]));
                    count++;
                }
                if (count > 11)
                {
                    break;
                }
                pre++;
            } while (pre <= response.Data.Pre.Length || pre <= response.Data.Full.Length);
            return models;
        }

        public async Task<List<MatchInfoModel>> LoadMatchByTeam(string teamId, string beginDate, HotMatchLoadDirect direct)
        {
            var response = await Rest.LoadMatchsByTeam(teamId, beginDate, direct);
            return GenerateMatchModel(response);
        }

        public async Task<List<MatchInfoModel>> LoadMatchBySubscribe(HotMatchLoadDirect direct, String date, String time)
        {
            var response = await Rest.LoadMySubscribeMatch(direct, date, time);
            return GenerateMatchModel(response);
        }

        /// <summary>
        /// The output order is Full, then Cur, then Pre, with nothing trimmed.
        /// </summary>
        public List<MatchInfoModel> GenerateMatchModel(MatchResultDTO response)
        {
            var result = new List<MatchInfoModel>();
            for (int i = 0; i < response.Data.Full.Length; i++)
            {
                result.Add(MatchDTOToModel(response.Data.Full[i]));
            }
            for (int i = 0; i < response.Data.Cur.Length; i++)
            {
                result.Add(MatchDTOToModel(response.Data.Cur[i]));
            }
            for (int i = 0; i < response.Data.Pre.Length; i++)
            {
                result.Add(MatchDTOToModel(response.Data.Pre[i]));
            }
            return result;
        }

        public MatchInfoModel MatchDTOToModel(MatchItemDTO dto)
        {
            var result = new MatchInfoModel();
            // A MatchId of "0" makes the id the LivecastId with an "l_" prefix.
            result.Id = (dto.MatchId == "0") ? "l_" + dto.LivecastId : dto.MatchId;
            result.LivecastId = dto.LivecastId;
            result.Date = dto.Date;
            result.Time = dto.Time;
            // If either team name is missing, the title stands in as the first team's name, and
            // team ids, scores and second-team flags stay unset.
            if (string.IsNullOrEmpty(dto.Team1) || string.IsNullOrEmpty(dto.Team2))
            {
                result.TeamOneName = dto.Title;
                result.Title = dto.Title;
            }
            else
            {
                result.TeamOneId = dto.Team1Id;
                result.TeamOneName = dto.Team1;
                result.TeamOneScore = dto.Score1;
                result.TeamTwoId = dto.Team2Id;
                result.TeamTwoName = dto.Team2;
                result.TeamTwoScore = dto.Score2;
                result.TeamTwoflagUrl = dto.Flag2;
                result.TeamTwoflagSmallUrl = dto.Flag2Small;
            }
            result.LeagueType = dto.LeagueType;
            result.ShortTitle = dto.ShortTitle;
            result.DisciplineCn = dto.DisciplineCn;
            result.Round = dto.RoundCn;
            result.Period = dto.PeriodCn;
            result.TeamOneflagUrl = dto.Flag1;
            // Small flags fall back to the full-size flag when empty. This line overwrites the
            // second small flag set above.
            result.TeamOneflagSmallUrl = (string.IsNullOrEmpty(dto.Flag1Small)) ? dto.Flag1 : dto.Flag1Small;
            result.TeamTwoflagSmallUrl = (string.IsNullOrEmpty(dto.Flag2Small)) ? dto.Flag2 : dto.Flag2Small;
            // Dates from yesterday to tomorrow get the Chinese words for today, tomorrow or
            // yesterday. Any other date gets the current culture's name for its weekday.
            if (result.Date == DateTime.Now.ToString("yyyy-MM-dd"))
            {
                result.Week = "今天";
            }
            else if (result.Date == DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"))
            {
                result.Week = "明天";
            }
            else if (result.Date == DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"))
            {
                result.Week = "昨天";
            }

            else
            {
                result.Week = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(Convert.ToDateTime(result.Date).DayOfWeek);
            }
            result.Discipline = dto.Discipline;
            result.Narrator = dto.Narrator;
            result.Status = dto.Status;
            result.LiveUrl = dto.LiveUrl;
            result.VideoLiveUrl = dto.VideoLiveUrl;
            result.StatusExtra = dto.StatusExtra;
            result.DataFrom = dto.DataFrom;
            result.LiveMode = dto.LiveMode;
            result.M3u8 = dto.M3u8;
            result.VideoBeginTime = dto.VideoBeginTime;
            // Status must be an integer string. A non-numeric value throws, and a null one gives
            // 0.
            result.StatusEnum = (MatchStatusEnum)Convert.ToInt32(result.Status);
            result.IfRotateVideo = dto.IfRotateVideo;
            result.VideoUrl = dto.VideoUrl;
            // The play button appears only for a live match that has an M3u8 stream.
            if (!String.IsNullOrEmpty(dto.M3u8) && result.StatusEnum == MatchStatusEnum.Live)
            {
                result.ShowPlayVideoBtn = true;
            }
            result.CommentId = dto.CommentId;
            return result;
        }
    }
}
