/*
 * Undo/redo record for moving a task down a level, with the indices of the target task and its
 * parent task.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DownLevelTaskCommands
{
    public interface InDownLevelTaskStored : InCurrentStored
    {
        int TargetTaskIndex { get; set; }
        int ParentTaskIndex { get; set; }
    }
}
