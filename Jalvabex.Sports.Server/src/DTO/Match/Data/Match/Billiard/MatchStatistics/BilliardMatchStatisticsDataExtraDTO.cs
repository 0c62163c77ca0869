/*
 * Holds the nested "extra" block: one snooker summary object and an array of snooker_num rows.
 * Either is null when its key is absent.
 */
using Newtonsoft.Json;


namespace Jalvabex.Sports.Server.DTO.Match.Data.Match.Billiard.MatchStatistics
{
    public class BilliardMatchStatisticsDataExtraDTO
    {
        [JsonProperty("snooker")]
        public BilliardMatchStatisticsSnookerDTO Snooker
        {
            get;
            set;
        }

        [JsonProperty("snooker_num")]
        public BilliardMatchStatisticsSnookerNumDTO[] SnookerNum { get; set; }
    }
}
