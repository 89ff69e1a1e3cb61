/*
 * Undo/redo record for adding a task, holding the index of that task.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddTaskCommands
{
    public interface InAddTaskStored : InCurrentStored
    {
        int TaskIndex { set; get; }
    }
}
