/*
 * Print arguments for a gantt chart. They hold the chart, a start and end date, and the days and
 * tasks per page. They also say whether progress bars and progress rates are drawn. Three page
 * info sets are exposed, for all pages, by date and by task, and SetupPageInfo prepares them.
 */
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    public interface InGanttChartPrintArgs : IgPrintArgs
    {
        InGanttChart GanttChart { get; set; }
        InGanttChartPageInfo TotalPageInfo { get; }
        InGanttChartPageInfo DatePageInfo { get; }
        InGanttChartPageInfo TaskPageInfo { get; }

        System.DateTime StartDate { get; set; }
        System.DateTime EndDate { get; set; }

        int DayPerPage { get; set; }
        int TaskPerPage { get; set; }
        bool IsDrawProgressBar { get; set; }
        bool IsDrawProgressRate { get; set; }

        void SetupPageInfo();
    }
}
