using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
    /// <summary>
    /// WBSグリッドのボディセル（番号・名称・担当者）のインターフェースです。
    /// </summary>
    public interface InWbsBodyCell : InWbsCell, IgCell
    {
    }
}
