/*
 * Undo/redo base for records that keep the document's current task set twice, once as OldCurrent
 * and once as NewCurrent.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands
{
    public interface InCurrentStored : IgUndoRedoStored
    {
        InCurrent OldCurrent { get; set; }
        InCurrent NewCurrent { get; set; }
    }
}
