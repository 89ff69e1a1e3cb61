namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ExpandTaskCommands
{
    /// <summary>
    /// Task index and its expanded state for undo and redo.
    /// (TaskIndex and IsExpanded are declared in InExpandTaskStored.cs.)
    /// </summary>
    public partial interface InExpandTaskStored : InCurrentStored
    {
    }
}
