using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns
{
    /// <summary>
    /// WBSグリッドの列ヘッダ列のインターフェースです。
    /// </summary>
    public interface InWbsColumnHeaderColumn : InWbsColumn, IgColumn, ICloneable
    {
    }
}
