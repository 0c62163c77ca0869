/*
 * Fetches per-date match counts for a date range from a REST service created through the IoC
 * container, and maps each entry to a model. Each model's Week is a fixed label when its date is
 * yesterday, today or tomorrow, and the current culture's day name otherwise.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Server.DTO.Match.Date;
using Jalvabex.Sports.Server.Services.Match;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Jalvabex.Sports.Domain.Services.Match
{
    public class MatchDateServices
    {
        public async Task<List<MatchDateModel>> LoadMatchDate(string beginDate, string endDate)
        {
            var contentDTO = await rest.LoadMatchsDate(beginDate, endDate);
            var list = new List<MatchDateModel>();
            foreach (var item in contentDTO.Data)
            {
                list.Add(DateDTOToModel(item));
            }
            return list;
        }

        private MatchDateModel DateDTOToModel(MatchDateDataDTO item)
        {
            MatchDateModel model = new MatchDateModel();
            model.Date = item.Matchdate;
            model.HotCount = item.HotCount;
            model.TotalCount = item.TotalCount;
            // Dates are compared as "yyyy-MM-dd" strings against the local clock, so a Matchdate
            // in another format skips all three labels and falls through to Convert.ToDateTime,
            // which parses with the current culture and throws on an unparseable value.
            if (model.Date == DateTime.Now.ToString("yyyy-MM-dd"))
                model.Week = "今天";
            else if (model.Date == DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"))
                model.Week = "明天";
            else if (model.Date == DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"))
                model.Week = "昨天";
            else
                model.Week = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(Convert.ToDateTime(model.Date).DayOfWeek);

            return model;
        }

        IMatchRestServices rest = Jalvabex.Sports.Common.InversionofControl.Ioc<IMatchRestServices>.Create();
    }

}
