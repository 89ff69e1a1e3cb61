namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ExpandTaskCommands
{
    /// <summary>
    /// Interface of ExpandTask.
    /// </summary>
    public partial interface InExpandTaskStored : InCurrentStored
    {
        #region Properties
        /// <summary>
        /// Task index. Member is TaskIndex.
        /// </summary>
        int TaskIndex { get; set; }
        /// <summary>
        /// Expand flag. Member is IsExpanded.
        /// </summary>
        bool IsExpanded { get; set; }
        #endregion
    }
}
