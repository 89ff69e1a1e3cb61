/*
 * Mouse tool contract for resizing a plan from its right edge. It gives the press cell, the
 * pressed plan and the release cell.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanRightMouseTools
{
    public interface InResizePlanRightMouseTool
    {
        InBarBodyCell DownCell { get; }
        InPlan DownPlan { get; }
        InBarBodyCell UpCell { get; }
    }
}
