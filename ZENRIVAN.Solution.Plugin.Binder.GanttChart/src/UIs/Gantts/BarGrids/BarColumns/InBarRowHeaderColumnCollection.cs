/*
 * Collection of bar row header columns that can look up a single column by its date and time.
 */
using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
    public interface InBarRowHeaderColumnCollection : IgColumnCollection
    {
        InBarRowHeaderColumn FindByDateTime(DateTime dateTime);
    }
}
