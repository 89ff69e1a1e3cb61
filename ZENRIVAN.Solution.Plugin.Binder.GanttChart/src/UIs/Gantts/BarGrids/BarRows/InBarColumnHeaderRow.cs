using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows
{
    /// <summary>
    /// バーグリッドの列ヘッダ行のインターフェースです。
    /// </summary>
    public interface InBarColumnHeaderRow : InBarRow, IgRow
    {
    }
}
