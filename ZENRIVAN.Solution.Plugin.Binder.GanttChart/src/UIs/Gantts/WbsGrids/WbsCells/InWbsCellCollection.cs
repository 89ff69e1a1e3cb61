using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
    /// <summary>
    /// WBSグリッドのセルコレクションのインターフェースです。
    /// </summary>
    public interface InWbsCellCollection : IgCellCollection
    {
    }
}
