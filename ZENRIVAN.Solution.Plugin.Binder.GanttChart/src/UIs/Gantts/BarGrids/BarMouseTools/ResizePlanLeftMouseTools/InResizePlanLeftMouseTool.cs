/*
 * Mouse tool contract for resizing a plan from its left edge: the press cell, the pressed plan and
 * the release cell, which CnResizePlanLeftCommandBuilder checks.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanLeftMouseTools
{
    public interface InResizePlanLeftMouseTool
    {
        InBarBodyCell DownCell { get; }
        InPlan DownPlan { get; }
        InBarBodyCell UpCell { get; }
    }
}
