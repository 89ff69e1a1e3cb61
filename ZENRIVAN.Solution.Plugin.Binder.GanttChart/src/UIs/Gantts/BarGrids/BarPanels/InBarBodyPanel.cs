/*
 * Bar grid body panel that holds a shape, which can be read and replaced.
 */
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels
{
    public interface InBarBodyPanel : IgBodyPanel
    {
        IgShape Shape { get; set; }
    }
}
