using ZENRIVAN.General.WinGridControl.Panels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels
{
    /// <summary>
    /// バーグリッドの列ヘッダパネルのインターフェースです。
    /// </summary>
    public interface InBarColumnHeaderPanel : IgColumnHeaderPanel
    {
    }
}
