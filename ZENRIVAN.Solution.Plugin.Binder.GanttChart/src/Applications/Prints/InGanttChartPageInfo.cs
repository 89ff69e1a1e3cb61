/*
 * Page info for gantt chart printing. Setup takes the chart, a date range, and day and task counts
 * per page. The info exposes first, current and last pages.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    public interface InGanttChartPageInfo : IgPageInfo
    {
        InPage FirstPage { get; }
        InPage CurrentPage { get; }
        InPage LastPage { get; }
        void Setup(InGanttChart ganttChart, DateTime startDate, DateTime endDate, int dayPerPage, int taskPerPage);
    }
}
