using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns
{
    /// <summary>
    /// WBSグリッドの列のインターフェースです。
    /// </summary>
    public interface InWbsColumn : IgColumn
    {
    }
}
