/*
 * Undo/redo record for removing tasks. Besides the old and new current task sets, it keeps the
 * first task index, the number of tasks, and the Wbs and bar body rows involved.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveTaskCommands
{
    public interface InRemoveTaskStored : InCurrentStored
    {
        int StartTaskIndex { get; set; }
        int TaskCount { get; set; }
        InWbsBodyRow[] WbsBodyRows { get; set; }
        InBarBodyRow[] BarBodyRows { get; set; }
    }
}
