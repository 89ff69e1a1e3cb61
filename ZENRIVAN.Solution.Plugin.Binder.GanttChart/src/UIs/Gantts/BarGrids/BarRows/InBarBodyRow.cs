using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows
{
    /// <summary>
    /// バーグリッドのボディ行（1タスク1行）のインターフェースです。
    /// </summary>
    public interface InBarBodyRow : InBarRow, IgRow
    {
    }
}
