/*
 * Bar grid of a gantt chart that can execute commands. It knows its owning chart and its document,
 * has a setup step, and refreshes holidays and line style on request.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids
{
    public interface InBarGrid : IgGrid, IgCommandExecutable
    {
        InGanttChart OwnerGanttChart { get; set; }
        InGanttChartDocument Document { get; }

        void Setup();

        void UpdateHolidays();
        void UpdateLineStyle();
    }
}
