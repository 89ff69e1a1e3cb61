using System;
using System.Collections.Generic;
using FrameworkUtil = ZENRIVAN.General.ComFramework.Utils;
using Common = ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using RowColumns = ZENRIVAN.General.WinGridControl.RowColumns;
using Columns = ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
    // BAR ROW HEADER COLUMN DATE TIME COMPARER CLASS: 간트차트 BAR ROW HEADER COLUMN DATE TIME COMPARER을 구현한 CnBarRowHeaderColumnDateTimeComparer 클래스
    [Serializable]
    public class CnBarRowHeaderColumnDateTimeComparer : IComparer<Columns.IgColumn>
    {
        #region Constructor/Destructor

        // CREATE METHOD: 생성자
        public CnBarRowHeaderColumnDateTimeComparer()
        {
        }
        // DESTROY METHOD: 소멸자
        ~CnBarRowHeaderColumnDateTimeComparer()
        {
        }
        #endregion


        #region IMPLEMENT: System.Collections.Generic.IComparer<Columns.IgColumn>

        // COMPARE METHOD: 순서를 지정하여 두 개의 개체를 비교
        public int Compare(Columns.IgColumn x, Columns.IgColumn y)
        {
            // Both arguments must be InBarRowHeaderColumn, or the cast throws
            // InvalidCastException, and null arguments also throw.
            InBarRowHeaderColumn xColumn = (InBarRowHeaderColumn)x;
            InBarRowHeaderColumn yColumn = (InBarRowHeaderColumn)y;

            // Columns are ordered only by DateTime, so columns with the same date compare as equal
            // and their order is not fixed.
            return xColumn.DateTime.CompareTo(yColumn.DateTime);
        }
        #endregion
    }
}
