using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
    /// <summary>
    /// WBSグリッドの列ヘッダセルのインターフェースです。
    /// </summary>
    public interface InWbsColumnHeaderCell : InWbsCell, IgCell
    {
    }
}
