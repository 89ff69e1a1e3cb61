/*
 * Bar grid body column that carries a holiday flag, which can be read and set.
 */
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
    public interface InBarBodyColumn : InBarColumn, IgColumn
    {
        bool IsHoliday { get; set; }
    }
}
