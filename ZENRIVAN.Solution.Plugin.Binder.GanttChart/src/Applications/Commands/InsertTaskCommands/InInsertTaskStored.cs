/*
 * Undo/redo record for inserting a task, holding the index where it goes.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.InsertTaskCommands
{
    public interface InInsertTaskStored : InCurrentStored
    {
        int TaskIndex { set; get; }
    }
}
