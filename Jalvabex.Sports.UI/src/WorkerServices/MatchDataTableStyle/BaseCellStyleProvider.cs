/*
 * Turns a MatchDataModel's rows of strings into rows of Grid cells, one Grid per value, with
 * header cells given a background and semibold text. Each concrete provider registers in its
 * constructor the data provider types it handles, in the inherited HandleDataProviderTypeList. The
 * providers differ only in which rows count as headers: none, the first, or the first plus group
 * rows in the football team ranking.
 */
using System.Collections.Generic;
using System.Linq;
using Jalvabex.Sports.Domain.Match;
using Jalvabex.Sports.Domain.Services.Match.Data;
using Windows.UI;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Jalvabex.Sports.UI.WorkerServices.MatchDataTableStyle
{
    /// <summary>
    /// Turns each value of a table into a cell: a Grid holding its text.
    /// </summary>
    public abstract class BaseCellStyleProvider : BaseStyleProvider
    {
        public abstract List<List<Grid>> CreateCellStyle(MatchDataModel model);

        /// <summary>
        /// Keeps the order and count of values: a row of three strings gives three cells.
        /// </summary>
        protected List<Grid> CreateRow(List<string> values, bool isHeader)
        {
            return values.Select(value => CreateCell(value, isHeader)).ToList();
        }

        protected Grid CreateCell(string value, bool isHeader)
        {
            var cell = new Grid() { Padding = new Thickness(4, 6, 4, 6) };
            if (isHeader)
            {
                // Only header cells get a background; data cells have none.
                cell.Background = new SolidColorBrush(Color.FromArgb(255, 238, 238, 238));
            }
            // A null value shows as empty text, and long text wraps inside the cell.
            cell.Children.Add(new TextBlock()
            {
                Text = value ?? string.Empty,
                FontWeight = isHeader ? FontWeights.SemiBold : FontWeights.Normal,
                HorizontalAlignment = HorizontalAlignment.Center,
                TextWrapping = TextWrapping.Wrap
            });
            return cell;
        }
    }

    /// <summary>
    /// Every row is data: recent matches, and the team statistics read left value, label, right
    /// value.
    /// </summary>
    public class NoHeaderCellStyleProvider : BaseCellStyleProvider
    {
        public NoHeaderCellStyleProvider()
        {
            // Data from each type registered here is laid out with no header row.
            HandleDataProviderTypeList.Add(typeof(CommonMatchDataProvider));
            HandleDataProviderTypeList.Add(typeof(FootballMatchStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(OtherMatchStatisticsDataProvider));
        }

        public override List<List<Grid>> CreateCellStyle(MatchDataModel model)
        {
            // Every row, the first included, is styled as data.
            return model.Data.Select(row => CreateRow(row, false)).ToList();
        }
    }

    /// <summary>
    /// The first row names the columns.
    /// </summary>
    public class HasHeaderCellStyleProvider : BaseCellStyleProvider
    {
        public HasHeaderCellStyleProvider()
        {
            HandleDataProviderTypeList.Add(typeof(FootballFirstPublishDataProvider));
            HandleDataProviderTypeList.Add(typeof(BasketballMatchStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(BasketballPlayerStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(TennisMatchStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(BilliardMatchStatisticsDataProvider));
            HandleDataProviderTypeList.Add(typeof(NBATeamRankingDataProvider));
            HandleDataProviderTypeList.Add(typeof(NBAPlayerRankingDataProvider));
            HandleDataProviderTypeList.Add(typeof(CBATeamRankingDataProvider));
            HandleDataProviderTypeList.Add(typeof(FootballPlayerRankingDataProvider));
            HandleDataProviderTypeList.Add(typeof(TennisPlayerRankingDataProvider));
        }

        public override List<List<Grid>> CreateCellStyle(MatchDataModel model)
        {
            // Row 0 is the header: rows [names, team A, team B] give one header row and two data
            // rows.
            return model.Data.Select((row, i) => CreateRow(row, i == 0)).ToList();
        }
    }

    /// <summary>
    /// Like a table with a header, but a group's row (its name, then blanks) becomes one caption
    /// cell across the table.
    /// </summary>
    public class FootballTeamRankingCellStyleProvider : BaseCellStyleProvider
    {
        public FootballTeamRankingCellStyleProvider()
        {
            HandleDataProviderTypeList.Add(typeof(FootballTeamRankingDataProvider));
        }

        public override List<List<Grid>> CreateCellStyle(MatchDataModel model)
        {
            // A row after the first whose cells past the first are all null or empty becomes one
            // header-styled cell holding only its first value; ["Group A", "", ""] gives a single
            // cell. A one-value row also matches, since Skip(1) leaves nothing and All is then
            // true. Row 0 always stays a full header row.
            return model.Data.Select((row, i) => i > 0 && row.Skip(1).All(string.IsNullOrEmpty)
                ? new List<Grid>() { CreateCell(row[0], true) }
                : CreateRow(row, i == 0)).ToList();
        }
    }
}
