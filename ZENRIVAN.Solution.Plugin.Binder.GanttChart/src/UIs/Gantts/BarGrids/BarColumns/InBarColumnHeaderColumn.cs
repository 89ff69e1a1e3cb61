using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
    /// <summary>
    /// バーグリッドの列ヘッダ列のインターフェースです。
    /// </summary>
    public interface InBarColumnHeaderColumn : InBarColumn, IgColumn
    {
    }
}
