using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells
{
    /// <summary>
    /// バーグリッドの行ヘッダセル（日付）のインターフェースです。
    /// </summary>
    public interface InBarRowHeaderCell : InBarCell, IgCell
    {
    }
}
