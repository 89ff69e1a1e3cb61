using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
    /// <summary>
    /// WBSグリッドのセルのインターフェースです。
    /// </summary>
    public interface InWbsCell : IgCell
    {
    }
}
