/*
 * Bar grid row header column that carries its own date and time value.
 */
using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
    public interface InBarRowHeaderColumn : InBarColumn, IgColumn
    {
        DateTime DateTime { get; set; }
    }
}
