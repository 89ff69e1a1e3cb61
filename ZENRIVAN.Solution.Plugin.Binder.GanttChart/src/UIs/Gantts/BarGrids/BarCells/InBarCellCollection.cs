using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells
{
    /// <summary>
    /// バーグリッドのセルコレクションのインターフェースです。
    /// </summary>
    public interface InBarCellCollection : IgCellCollection
    {
    }
}
