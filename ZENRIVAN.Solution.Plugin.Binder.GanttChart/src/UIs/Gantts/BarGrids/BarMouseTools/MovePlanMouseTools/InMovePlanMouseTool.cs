/*
 * Mouse tool contract for moving a plan. It gives the press cell and pressed plan plus the release
 * cell, and no release plan.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.MovePlanMouseTools
{
    public interface InMovePlanMouseTool
    {
        InBarBodyCell DownCell { get; }
        InPlan DownPlan { get; }
        InBarBodyCell UpCell { get; }
    }
}
