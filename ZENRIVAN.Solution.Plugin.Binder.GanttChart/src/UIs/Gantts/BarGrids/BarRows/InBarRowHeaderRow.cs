/*
 * Bar grid row header row that carries a date type, which can be read and set.
 */
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows
{
    public interface InBarRowHeaderRow : InBarRow, IgRow
    {
        EnBarDateType BarDateType { get; set; }
    }
}
