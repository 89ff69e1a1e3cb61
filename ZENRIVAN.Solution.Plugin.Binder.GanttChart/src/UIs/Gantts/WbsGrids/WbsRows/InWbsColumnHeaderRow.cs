using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows
{
    /// <summary>
    /// WBSグリッドの列ヘッダ行のインターフェースです。
    /// </summary>
    public interface InWbsColumnHeaderRow : InWbsRow, IgRow
    {
    }
}
