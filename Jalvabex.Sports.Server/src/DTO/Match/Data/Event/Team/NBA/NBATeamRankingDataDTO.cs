using Newtonsoft.Json;
namespace Jalvabex.Sports.Server.DTO.Match.Data.Event.Team.NBA
{
     /// <summary>
     /// One team row in a basketball table. WinsLosseesPercent is a double, so the server must send
     /// a number for it.
     /// </summary>
     public class NBATeamRankingDataDTO 
{        
    /// <summary>
    /// 队伍的ID
    /// </summary>
    [JsonProperty("id")]
    public string Id { get; set; }
    
    
    /// <summary>
    /// Kept as raw text.
    /// </summary>
    [JsonProperty("conference")]
    public string Conference { get; set; }
    
    
    /// <summary>
    /// 队伍的名字
    /// </summary>
    [JsonProperty("name")]
    public string Name { get; set; }
    
    
    /// <summary>
    /// 胜场数
    /// </summary>
    [JsonProperty("wins")]
    public string Wins { get; set; }
    
    
    /// <summary>
    /// 负场数
    /// </summary>
    [JsonProperty("losses")]
    public string Losses { get; set; }
    
    
    /// <summary>
    /// 比赛场数
    /// </summary>
    [JsonProperty("number")]
    public string Number { get; set; }
    
    
    /// <summary>
    /// 小分之类的
    /// </summary>
    [JsonProperty("games")]
    public string Games { get; set; }
    
    
    /// <summary>
    /// Kept as raw text. KindCn is its display form.
    /// </summary>
    [JsonProperty("kind")]
    public string Kind { get; set; }
    
    
    /// <summary>
    /// 分区的排名
    /// </summary>
    [JsonProperty("rank")]
    public string Rank { get; set; }
    
    
    /// <summary>
    /// 赛季
    /// </summary>
    [JsonProperty("season")]
    public string Season { get; set; }
    
    
    /// <summary>
    /// 队伍的中文名
    /// </summary>
    [JsonProperty("name_cn")]
    public string NameCn { get; set; }
    
    
    /// <summary>
    /// 胜率
    /// </summary>
    [JsonProperty("wins_lossees_percent")]
    public double WinsLosseesPercent { get; set; }
    
    
    /// <summary>
    /// Display text that goes with Kind.
    /// </summary>
    [JsonProperty("kind_cn")]
    public string KindCn { get; set; }

    /// <summary>
    /// 队伍的LOGO
    /// </summary>
    [JsonProperty("logo")]
    public string Logo { get; set; }

    }
}
