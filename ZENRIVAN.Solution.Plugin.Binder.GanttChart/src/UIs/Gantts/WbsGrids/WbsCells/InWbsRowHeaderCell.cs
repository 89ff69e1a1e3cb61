using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
    /// <summary>
    /// WBSグリッドの行ヘッダセルのインターフェースです。
    /// </summary>
    public interface InWbsRowHeaderCell : InWbsCell, IgCell
    {
    }
}
