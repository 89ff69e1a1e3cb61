/*
 * Undo/redo record for moving a task up a level, with the indices of the target task and its
 * parent task.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.UpLevelTaskCommands
{
    public interface InUpLevelTaskStored : InCurrentStored
    {
        int TargetTaskIndex { get; set; }
        int ParentTaskIndex { get; set; }
    }
}
