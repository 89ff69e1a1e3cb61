/*
 * Undo/redo record for a display period change, keeping the period before and after the change.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPeriodCommands
{
    public interface InDisplayPeriodStored : IgUndoRedoStored
    {
        int OldDisplayPeriod { get; set; }
        int NewDisplayPeriod { get; set; }
    }
}
