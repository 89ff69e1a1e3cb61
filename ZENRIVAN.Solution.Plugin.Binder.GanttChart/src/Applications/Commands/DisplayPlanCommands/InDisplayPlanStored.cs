/*
 * Undo/redo record for displaying a plan, holding a task index and a column scroll value.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPlanCommands
{
    public interface InDisplayPlanStored : IgUndoRedoStored
    {
        int TaskIndex { get; set; }
        int ColumnScrollValue { get; set; }
    }
}
