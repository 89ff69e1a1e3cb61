namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ExpandTaskCommands
{
    public interface InExpandTaskStored : InCurrentStored
    {
        /// <summary>
        /// Task index and its expanded state for undo and redo.
        /// </summary>
        int TaskIndex { get; set; }
        bool IsExpanded { get; set; }
    }
}
