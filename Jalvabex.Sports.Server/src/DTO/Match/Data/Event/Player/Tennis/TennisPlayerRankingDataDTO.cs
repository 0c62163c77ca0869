/*
 * Describes one tennis ranking row with rank, previous rank, score and match count, plus slots for
 * two players, each with an id, name, nation and photo URL. The change against last week and the
 * second player's name and nation are typed object. They bind whatever JSON form arrives, numbers
 * or null included, and need conversion before display. Rank, prevrank, score and matchcount are
 * plain strings and must be parsed before any arithmetic.
 */
using Newtonsoft.Json;
using System;

namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Player.Tennis
{
    public class TennisPlayerRankingDataDTO
    {
        /// <summary>
        /// Row id, distinct from the player ids in playerid1 and playerid2.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 网球球员排名
        /// </summary>
        [JsonProperty("rank")]
        public string Rank { get; set; }

        /// <summary>
        /// 相对上周比赛排名变化
        /// </summary>
        [JsonProperty("change")]
        public object Change { get; set; }

        /// <summary>
        /// 球员的名字1
        /// </summary>
        [JsonProperty("playername1")]
        public string Playername1 { get; set; }

        /// <summary>
        /// 球员1的国籍
        /// </summary>
        [JsonProperty("nation1")]
        public string Nation1 { get; set; }
    
        /// <summary>
        /// 一年来的积分变化
        /// </summary>
        [JsonProperty("score")]
        public string Score { get; set; }

        /// <summary>
        /// 比赛的场数
        /// </summary>
        [JsonProperty("matchcount")]
        public string Matchcount { get; set; }

        /// <summary>
        /// 球员1的ID
        /// </summary>
        [JsonProperty("playerid1")]
        public string Playerid1 { get; set; }

        /// <summary>
        /// Free-text type string bound only by its "type" key; no allowed values are checked here.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// 上周排名
        /// </summary>
        [JsonProperty("prevrank")]
        public string Prevrank { get; set; }

        /// <summary>
        /// 球员2的名字
        /// </summary>
        [JsonProperty("playername2")]
        public object Playername2 { get; set; }

        /// <summary>
        /// 球员2的ID
        /// </summary>
        [JsonProperty("playerid2")]
        public string Playerid2 { get; set; }

        /// <summary>
        /// 球员2的国籍
        /// </summary>
        [JsonProperty("nation2")]
        public object Nation2 { get; set; }

        /// <summary>
        /// 球员1的照片
        /// </summary>
        [JsonProperty("playerid1_logo")]
        public string Playerid1Logo { get; set; }

        /// <summary>
        /// 球员2的照片
        /// </summary>
        [JsonProperty("playerid2_logo")]
        public string Playerid2Logo { get; set; }


    }
}
