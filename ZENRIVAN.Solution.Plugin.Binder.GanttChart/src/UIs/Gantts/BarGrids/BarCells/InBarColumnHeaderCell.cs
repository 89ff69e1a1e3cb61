using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells
{
    /// <summary>
    /// バーグリッドの列ヘッダセルのインターフェースです。
    /// </summary>
    public interface InBarColumnHeaderCell : InBarCell, IgCell
    {
    }
}
