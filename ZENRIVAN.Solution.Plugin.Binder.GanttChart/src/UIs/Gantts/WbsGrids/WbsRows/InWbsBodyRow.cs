using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows
{
    /// <summary>
    /// WBSグリッドのボディ行（1タスク1行）のインターフェースです。
    /// </summary>
    public interface InWbsBodyRow : InWbsRow, IgRow
    {
    }
}
