/*
 * Turns the tables loaded by a list of data providers into styled table models, each carrying its
 * cells and a grid layout. Subclasses fill `dataProviders` in their `Init` methods, so
 * `GenerateTablesWithStyle` must be called after `Init` or it returns an empty list. The
 * constructor registers the cell style and layout style providers. For each data provider, a style
 * provider is chosen by asking each registered one, in registration order, whether it handles that
 * data provider's runtime type. The first match wins, so when two providers accept the same type,
 * the one added earlier is used.
 */
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.WorkerServices.MatchDataTableStyle
{
    public abstract class BaseDataTableProvider
    {
        protected List<BaseDataProvider> dataProviders = new List<BaseDataProvider>();
        protected List<BaseCellStyleProvider> cellStyleProviders = new List<BaseCellStyleProvider>();
        protected List<BaseLayoutStyleProvider> layoutStyleProviders = new List<BaseLayoutStyleProvider>();

        public BaseDataTableProvider()
        {
            cellStyleProviders.Add(new NoHeaderCellStyleProvider());
            cellStyleProviders.Add(new HasHeaderCellStyleProvider());
            cellStyleProviders.Add(new FootballTeamRankingCellStyleProvider());

            layoutStyleProviders.Add(new FrozenFirstColLayoutProvider());
            layoutStyleProviders.Add(new AverageColLayoutProvider());
        }

        /// <summary>
        /// Tables come out in the order of `dataProviders`, and each provider's tables keep the
        /// order `Load` gave them. A provider whose `Load` returns null or an empty list adds
        /// nothing.
        /// </summary>
        public async Task<List<DataTableWithStyleModel>> GenerateTablesWithStyle()
        {
            List<DataTableWithStyleModel> dataTablesWithStyle = new List<DataTableWithStyleModel>();
            foreach (var provider in dataProviders)
            {
                List<MatchDataModel> defaultDataTables;
                try
                {
                    defaultDataTables = await provider.Load();
                    if (defaultDataTables != null && defaultDataTables.Count != 0)
                    {
                        foreach (var dataTable in defaultDataTables)
                        {
                            var currentDataTableWithStyle = new DataTableWithStyleModel(dataTable);
                            // Lookup returns null when no registered provider accepts this type;
                            // the method call then throws and is caught below.
                            var cellsProvider = this.GetCellsStyleByCurrentDataProviders(provider);
                            currentDataTableWithStyle.Cells = cellsProvider.CreateCellStyle(dataTable);

                            // The layout is built from `Cells`, so the cells must be assigned
                            // before this step.
                            var layoutProvider = this.GetLayoutStyleByCurrentDataProviders(provider);
                            currentDataTableWithStyle.TableLayout = layoutProvider.CreateTableLayout(currentDataTableWithStyle.Cells);
                            dataTablesWithStyle.Add(currentDataTableWithStyle);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception from loading or styling drops the rest of this provider's
                    // tables, but tables already added from it stay in the result. The next
                    // provider is still processed.
                    continue;
                }
            }
            return dataTablesWithStyle;
        }

        /// <summary>
        /// Matches on `GetType()`, so the exact runtime type of the data provider is what gets
        /// tested.
        /// </summary>
        protected BaseCellStyleProvider GetCellsStyleByCurrentDataProviders(BaseDataProvider dataProvider)
        {
            foreach (BaseCellStyleProvider styleProvider in cellStyleProviders)
            {
                if (styleProvider.CanHandleDataProvider(dataProvider.GetType()))
                {
                    return styleProvider;
                }
            }
            return null;
        }
        protected BaseLayoutStyleProvider GetLayoutStyleByCurrentDataProviders(BaseDataProvider dataProvider)
        {
            foreach (BaseLayoutStyleProvider styleProvider in layoutStyleProviders)
            {
                if (styleProvider.CanHandleDataProvider(dataProvider.GetType()))
                {
                    return styleProvider;
                }
            }
            return null;
        }
    }

    public abstract class BaseEventDataTableProvider : BaseDataTableProvider
    {
        public abstract void Init(string eventId);
    }
    
    public class FootballEventDataTableProvider:BaseEventDataTableProvider
    {
        /// <summary>
        /// Each call appends providers, so calling `Init` twice loads and renders every table
        /// twice.
        /// </summary>
        public override void Init(string eventId)
        {
            var teamRankingDataProvider = new FootballTeamRankingDataProvider();
            var playerRankingDataProvider = new FootballPlayerRankingDataProvider();
            teamRankingDataProvider.Init(eventId);
            playerRankingDataProvider.Init(eventId);
            this.dataProviders.Add(teamRankingDataProvider);
            this.dataProviders.Add(playerRankingDataProvider);
        }
    }
    public class NBAEventDataTableProvider : BaseEventDataTableProvider
    {
        /// <summary>
        /// These providers are added without an `Init` call, so `eventId` is not passed to them.
        /// </summary>
        public override void Init(string eventId)
        {
            var teamRankingDataProvider = new NBATeamRankingDataProvider();
            var playerRankingDataProvider = new NBAPlayerRankingDataProvider();
            this.dataProviders.Add(teamRankingDataProvider);
            this.dataProviders.Add(playerRankingDataProvider);
        }
    }
    public class CBAEventDataTableProvider : BaseEventDataTableProvider
    {
        /// <summary>
        /// CBA 只需要积分榜
        /// </summary>
        /// <param name="eventId"></param>
        public override void Init(string eventId)
        {
            var teamRankingDataProvider = new CBATeamRankingDataProvider();
            this.dataProviders.Add(teamRankingDataProvider);
        }
    }
    public class TennisEventDataTableProvider : BaseEventDataTableProvider
    {
        public override void Init(string eventId)
        {
            // This yields at most the tables of one provider.
            var playerRankingDataProvider = new TennisPlayerRankingDataProvider();
            this.dataProviders.Add(playerRankingDataProvider);
        }
    }
}
