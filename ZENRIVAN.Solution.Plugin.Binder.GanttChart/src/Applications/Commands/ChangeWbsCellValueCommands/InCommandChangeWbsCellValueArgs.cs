/*
 * Document command arguments for a Wbs cell value change, carrying the grid's cell value changed
 * event arguments as well.
 */
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeWbsCellValueCommands
{
    public interface InCommandChangeWbsCellValueArgs : IgCommandDocumentArgs
    {
        IgCellValueChangedEventArgs CellValueChangedEventArgs { get; }
    }
}
