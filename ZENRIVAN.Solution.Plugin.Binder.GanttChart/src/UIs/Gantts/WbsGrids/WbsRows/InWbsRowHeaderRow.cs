using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows
{
    /// <summary>
    /// WBSグリッドの行ヘッダ行のインターフェースです。
    /// </summary>
    public interface InWbsRowHeaderRow : InWbsRow, IgRow
    {
    }
}
