using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows
{
    /// <summary>
    /// WBSグリッドの行のインターフェースです。
    /// </summary>
    public interface InWbsRow : IgRow
    {
    }
}
