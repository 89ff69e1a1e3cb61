using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns
{
    /// <summary>
    /// WBSグリッドの列コレクションのインターフェースです。
    /// </summary>
    public interface InWbsColumnCollection : IgColumnCollection
    {
    }
}
