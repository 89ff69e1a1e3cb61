using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows
{
    /// <summary>
    /// バーグリッドの行コレクションのインターフェースです。
    /// </summary>
    public interface InBarRowCollection : IgRowCollection
    {
    }
}
