/*
 * Chooses, per sport, which data providers feed `BaseDataTableProvider.GenerateTablesWithStyle`.
 * Each `Init` creates the providers, initializes each one with the same `MatchInfoModel`, and then
 * adds them. The order of adding fixes the order of the resulting tables, and
 * `CommonMatchDataProvider` always comes last. The layout each table gets follows from the
 * registrations in `BaseLayoutStyleProvider`. Basketball player statistics, tennis statistics and
 * billiard statistics use the frozen-first-column layout; every other provider added here uses the
 * equal-column layout.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match.Data;

namespace Jalvabex.Sports.UI.WorkerServices.MatchDataTableStyle
{
    /// <summary>
    /// 根据赛事初始化所需要展现的数据。<para />
    /// 目前支持足球、篮球、网球、台球、其他赛事的类型
    /// </summary>
    public abstract class BaseMatchDataTableProvider : BaseDataTableProvider
    {
        /// <summary>
        /// Must run before `GenerateTablesWithStyle`. Each call appends to `dataProviders`, so
        /// calling it twice duplicates every table.
        /// </summary>
        public abstract void Init(MatchInfoModel matchInfo);
    }

    /// <summary>
    /// 用于初始化足球数据, <para />
    /// 其包括： 技统、首发、通用数据
    /// </summary>
    public class FootballMatchDataTableProvider : BaseMatchDataTableProvider
    {
        public override void Init(MatchInfoModel matchInfo)
        {
            // All three football providers use the equal-column layout.
            var footballMatchStatisticsDataProvider = new FootballMatchStatisticsDataProvider();
            var footballFirstPublishDataProvider = new FootballFirstPublishDataProvider();
            var commonMatchDataProvider = new CommonMatchDataProvider();
            footballMatchStatisticsDataProvider.Init(matchInfo);
            footballFirstPublishDataProvider.Init(matchInfo);
            commonMatchDataProvider.Init(matchInfo);
            this.dataProviders.Add(footballMatchStatisticsDataProvider);
            this.dataProviders.Add(footballFirstPublishDataProvider);
            this.dataProviders.Add(commonMatchDataProvider);
        }
    }
    /// <summary>
    /// 用于初始化篮球数据, <para />
    /// 其包括： 技统、数据统计、通用数据
    /// </summary>
    public class BasketballMatchDataTableProvider : BaseMatchDataTableProvider
    {
        /// <summary>
        /// Player statistics are second, so their table appears between the match statistics and
        /// the common data.
        /// </summary>
        public override void Init(MatchInfoModel matchInfo)
        {
            var basketballMatchStatisticsDataProvider = new BasketballMatchStatisticsDataProvider();
            // Registered with `FrozenFirstColLayoutProvider`, so this table gets the
            // frozen-first-column layout instead of the equal-column one.
            var basketballPlayerStatisticsDataProvider = new BasketballPlayerStatisticsDataProvider();
            var commonMatchDataProvider = new CommonMatchDataProvider();
            basketballMatchStatisticsDataProvider.Init(matchInfo);
            basketballPlayerStatisticsDataProvider.Init(matchInfo);
            commonMatchDataProvider.Init(matchInfo);
            this.dataProviders.Add(basketballMatchStatisticsDataProvider);
            this.dataProviders.Add(basketballPlayerStatisticsDataProvider);
            this.dataProviders.Add(commonMatchDataProvider);
        }
    }
    /// <summary>
    /// 用于初始化网球数据, <para />
    /// 其包括： 技统数据、通用数据
    /// </summary>
    public class TennisMatchDataTableProvider : BaseMatchDataTableProvider
    {
        /// <summary>
        /// The statistics table precedes the common data, and each provider is initialized before
        /// it is added.
        /// </summary>
        public override void Init(MatchInfoModel matchInfo)
        {
            var tennisMatchStatisticsDataProvider = new TennisMatchStatisticsDataProvider();
            var commonMatchDataProvider = new CommonMatchDataProvider();
            tennisMatchStatisticsDataProvider.Init(matchInfo);
            commonMatchDataProvider.Init(matchInfo);
            this.dataProviders.Add(tennisMatchStatisticsDataProvider);
            this.dataProviders.Add(commonMatchDataProvider);
        }
    }
    /// <summary>
    /// 用于初始化台球数据, <para />
    /// 其包括： 技统数据、通用数据
    /// </summary>
    public class BilliardMatchDataTableProvider : BaseMatchDataTableProvider
    {
        /// <summary>
        /// The statistics provider is registered with the frozen-first-column layout.
        /// </summary>
        public override void Init(MatchInfoModel matchInfo)
        {
            var billiardMatchStatisticsDataProvider = new BilliardMatchStatisticsDataProvider();
            var commonMatchDataProvider = new CommonMatchDataProvider();
            billiardMatchStatisticsDataProvider.Init(matchInfo);
            commonMatchDataProvider.Init(matchInfo);
            this.dataProviders.Add(billiardMatchStatisticsDataProvider);
            this.dataProviders.Add(commonMatchDataProvider);
        }
    }
    /// <summary>
    /// 用于初始化其它赛事数据, <para />
    /// 其包括： 统计数据、通用数据
    /// </summary>
    public class OtherMatchDataTableProvider : BaseMatchDataTableProvider
    {
        /// <summary>
        /// Both of these providers are registered with the equal-column layout.
        /// </summary>
        public override void Init(MatchInfoModel matchInfo)
        {
            var otherMatchStatisticsDataProvider = new OtherMatchStatisticsDataProvider();
            var commonMatchDataProvider = new CommonMatchDataProvider();
            otherMatchStatisticsDataProvider.Init(matchInfo);
            commonMatchDataProvider.Init(matchInfo);
            this.dataProviders.Add(otherMatchStatisticsDataProvider);
            this.dataProviders.Add(commonMatchDataProvider);
        }
    }
}
