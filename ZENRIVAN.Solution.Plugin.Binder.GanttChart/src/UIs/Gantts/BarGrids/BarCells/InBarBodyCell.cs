using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells
{
    /// <summary>
    /// バーグリッドのボディセル（1タスク1日）のインターフェースです。
    /// </summary>
    public interface InBarBodyCell : InBarCell, IgCell
    {
    }
}
