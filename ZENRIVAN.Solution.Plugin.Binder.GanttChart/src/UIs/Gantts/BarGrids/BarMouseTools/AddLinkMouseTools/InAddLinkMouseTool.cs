/*
 * Mouse tool contract for adding a link between plans. It exposes the cell and plan under the
 * press and the cell and plan under the release.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.AddLinkMouseTools
{
    public interface InAddLinkMouseTool
    { 
        InBarBodyCell DownCell { get; }
        InPlan DownPlan { get; }
        
        InBarBodyCell UpCell { get; }
        InPlan UpPlan { get; }
    }
}
