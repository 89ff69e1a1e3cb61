using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
    /// <summary>
    /// バーグリッドの列コレクションのインターフェースです。
    /// </summary>
    public interface InBarColumnCollection : IgColumnCollection
    {
    }
}
