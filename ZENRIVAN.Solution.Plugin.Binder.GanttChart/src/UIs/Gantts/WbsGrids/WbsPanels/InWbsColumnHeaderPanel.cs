using ZENRIVAN.General.WinGridControl.Panels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels
{
    /// <summary>
    /// WBSグリッドの列ヘッダパネルのインターフェースです。
    /// </summary>
    public interface InWbsColumnHeaderPanel : IgColumnHeaderPanel
    {
    }
}
