/*
 * Builds the XAML `Grid` that hosts a table's cell grids, returned with an optional `StackPanel`
 * as a tuple. Each concrete provider registers the data provider types it accepts.
 * `BaseDataTableProvider` registers `FrozenFirstColLayoutProvider` first, so it takes precedence
 * over `AverageColLayoutProvider` for any type both accept.
 */
using Jalvabex.Sports.Domain.Services.Match.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.UI.WorkerServices.MatchDataTableStyle
{
    public abstract class BaseLayoutStyleProvider : BaseStyleProvider
    {
        public abstract Tuple<StackPanel, Grid> CreateTableLayout(List<List<Grid>> cells);

        /// <summary>
        /// Gives each column the largest `Width` found in it. The column count comes from the first
        /// row, so cells beyond that count in longer rows are ignored. Example: rows [10, 30] and
        /// [25, 5, 40] give [25, 30]. An empty `cells` list throws on `cells[0]`. A cell with no
        /// explicit `Width` has `NaN`, and `NaN &gt; x` is false, so such cells leave the column at
        /// its current value.
        /// </summary>
        protected List<double> CalcColumnWidth(List<List<Grid>> cells)
        {
            List<double> columnsWidth = new List<double>();
            for (int i = 0; i < cells[0].Count; i++)
            {
                columnsWidth.Add(0);
            }
            for (int i = 0; i < cells.Count; i++)
            {
                for (int j = 0; j < cells[i].Count && j < columnsWidth.Count; j++)
                {
                    if (cells[i][j].Width > columnsWidth[j])
                        columnsWidth[j] = cells[i][j].Width;
                }
            }
            return columnsWidth;
        }
    }
    public class FrozenFirstColLayoutProvider : BaseLayoutStyleProvider
    {
        public FrozenFirstColLayoutProvider()
        {
            HandleDataProviderTypeList.Add(typeof(BasketballPlayerStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(TennisMatchStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(BilliardMatchStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(CBATeamRankingDataProvider));
        }

        /// <summary>
        /// Rows are `Auto` height, so the 20 passed to `GridLength` has no effect on them. Requires
        /// at least one row.
        /// </summary>
        public override Tuple<StackPanel, Grid> CreateTableLayout(List<List<Grid>> cells)
        {
            var grdCells = new Grid();
            for (int i = 0; i < cells.Count; i++)
            {
                grdCells.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) });
            }
            // With fewer than six columns the grid is fixed at 380 wide and split equally. For
            // example, four columns of `20*` each get 95. From six columns on, width is left unset
            // and the columns share whatever space the parent gives.
            if (cells[0].Count < 6)
            {
                grdCells.Width = 380;
                for (int j = 0; j < cells[0].Count; j++)
                {
                    grdCells.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Star) });
                }
            }
            else
            {
                for (int j = 0; j < cells[0].Count; j++)
                {
                    grdCells.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                }
            }
            // Unlike the average layout, this returns a new empty `StackPanel` rather than null.
            return new Tuple<StackPanel, Grid>(new StackPanel(), grdCells);
        }
    }

    public class AverageColLayoutProvider : BaseLayoutStyleProvider
    {
        public AverageColLayoutProvider()
        {
            HandleDataProviderTypeList.Add(typeof(CommonMatchDataProvider));
            HandleDataProviderTypeList.Add(typeof(FootballFirstPublishDataProvider));
            HandleDataProviderTypeList.Add(typeof(FootballMatchStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(BasketballMatchStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(OtherMatchStatisticsDataProvider));

            HandleDataProviderTypeList.Add(typeof(FootballTeamRankingDataProvider));
            HandleDataProviderTypeList.Add(typeof(FootballPlayerRankingDataProvider));

            HandleDataProviderTypeList.Add(typeof(NBATeamRankingDataProvider));
            HandleDataProviderTypeList.Add(typeof(NBAPlayerRankingDataProvider));

            HandleDataProviderTypeList.Add(typeof(TennisPlayerRankingDataProvider));
        }

        /// <summary>
        /// Every column gets an equal star share of the available width, and every row sizes to its
        /// content. Requires at least one row.
        /// </summary>
        public override Tuple<StackPanel, Grid> CreateTableLayout(List<List<Grid>> cells)
        {
            var grdCells = new Grid();
            for (int i = 0; i < cells.Count; i++)
            {
                grdCells.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) });
            }
            for (int j = 0; j < cells[0].Count; j++)
            {
                grdCells.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Star) });
            }
            // `Item1` is null here, so callers must check it before use.
            return new Tuple<StackPanel, Grid>(null, grdCells);
        }
    }

}
