/*
 * Display form of one match statistics table. It copies the category header, team label and header
 * flag from a MatchDataModel, and keeps the XAML controls built for it: a StackPanel and Grid pair
 * plus rows of Grid cells.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;

namespace Jalvabex.Sports.Domain.Match
{
    /// <summary>
    /// 带样式的比赛统计表
    /// </summary>
    public class DataTableWithStyleModel
    {
        /// <summary>
        /// model must not be null. Its Data rows are not copied, so Cells starts empty until it is
        /// filled with Grid rows.
        /// </summary>
        public DataTableWithStyleModel(MatchDataModel model)
        {
            Cells = new List<List<Grid>>();
            CategoryHeader = model.Header;
            TeamHeader = model.Team;
            IsShowHeader = model.IsShowHeader;
        }

        /// <summary>
        /// 统计名称
        /// </summary>
        public string CategoryHeader
        {
            get;
            set;
        }
        /// <summary>
        /// 球队名称
        /// </summary>
        public string TeamHeader
        {
            get;
            set;
        }

        /// <summary>
        /// 该行的UI
        /// </summary>
        public Tuple<StackPanel, Grid> TableLayout
        {
            get;
            set;
        }
        /// <summary>
        /// 是否显示头部
        /// </summary>
        public bool IsShowHeader
        {
            get;
            set;
        }

        /// <summary>
        /// 行列表
        /// </summary>
        public List<List<Grid>> Cells
        {
            get;
            set;
        }
    }
}
