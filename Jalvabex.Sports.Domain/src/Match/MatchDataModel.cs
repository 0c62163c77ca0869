/*
 * Raw form of one statistics table: a header, a team label and rows of cell strings.
 * DataTableWithStyleModel reads its labels from this type.
 */
using System.Collections.Generic;

namespace Jalvabex.Sports.Domain.Match
{
 /// <summary>
    /// 比赛统计表
    /// </summary>
    public class MatchDataModel
    {
        /// <summary>
        /// 统计名称
        /// </summary>
        public string Header
        {
            get;
            set;
        }
        /// <summary>
        /// 球队
        /// </summary>
        public string Team
        {
            get;
            set;
        }
        /// <summary>
        /// 该行的统计数据
        /// </summary>
        public List<List<string>> Data
        {
            get;
            set;
        }
        /// <summary>
        /// 是否显示头部
        /// </summary>
        public bool IsShowHeader {
            get; 
            set; }

        public MatchDataModel()
        {
            // Data starts empty rather than null, so rows can be added at once; Header and Team
            // stay null until set.
            Data = new List<List<string>>();
            IsShowHeader = true;
        }
    }
}
