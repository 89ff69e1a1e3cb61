/*
 * Mouse tool contract for resizing progress. It gives the press cell, the pressed plan and the
 * progress value at the press, with no release cell.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizeProgressMouseTools
{
    public interface InResizeProgressMouseTool
    {
        InBarBodyCell DownCell { get; }
        InPlan DownPlan { get; }
        
        int DownProgressValue { get; }
    }
}
