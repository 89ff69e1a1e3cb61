/*
 * Undo/redo record for an edit to a Wbs cell: the row and column of the cell, with its value
 * before and after.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeWbsCellValueCommands
{
    public interface InChangeWbsCellValueStored : IgUndoRedoStored
    {
        int RowIndex { get; set; }
        int ColumnIndex { get; set; }
        object OldValue { get; set; }
        object NewValue { get; set; }
    }
}
