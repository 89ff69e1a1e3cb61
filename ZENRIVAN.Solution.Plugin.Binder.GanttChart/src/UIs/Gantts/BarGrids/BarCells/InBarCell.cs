using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells
{
    /// <summary>
    /// バーグリッドのセルのインターフェースです。
    /// </summary>
    public interface InBarCell : IgCell
    {
    }
}
