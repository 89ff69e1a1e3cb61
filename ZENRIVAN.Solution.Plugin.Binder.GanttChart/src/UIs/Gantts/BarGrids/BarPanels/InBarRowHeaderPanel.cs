/*
 * Bar grid row header panel. It adds a header row for a given date type and a header column for a
 * given date and time, and returns the new row or column.
 */
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using System;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels
{
    public interface InBarRowHeaderPanel : IgRowHeaderPanel
    {
        InBarRowHeaderRow AddRow(EnBarDateType barDateType);
        InBarRowHeaderColumn AddColumn(DateTime barDateTime);
    }
}
