/*
 * Undo/redo record for a paste. Besides the old and new current task sets, it keeps the first task
 * index, the task count, and the Wbs and bar body rows involved.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.PasteTaskCommands
{
    public interface InPasteTaskStored : InCurrentStored
    {
        int StartTaskIndex { get; set; }
        int TaskCount { get; set; }
        InWbsBodyRow[] WbsBodyRows { get; set; }
        InBarBodyRow[] BarBodyRows { get; set; }
    }
}
