/*
 * Gantt chart control, hosted as a file item child window, that can execute commands. It exposes
 * its document, the Wbs grid and the bar grid, each with a validity flag. It also gives the task
 * count and the active task index, along with a check for whether any task is active. Further
 * flags report whether pasting tasks, removing links and milestone actions are enabled, and
 * whether the current task is a milestone. The control has setup and clear steps, and it can draw
 * itself into a printer graphics rectangle using print arguments.
 */
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts
{
    public interface InGanttChart : IcFileItemMdiChildUserControl, IgCommandExecutable
    {
        InGanttChartDocument Document { get; }
        InWbsGrid WbsGrid { get; }
        bool IsValidWbsGrid { get; }
        InBarGrid BarGrid { get; }
        bool IsValidBarGrid { get; }

        int TaskCount { get; }

        bool IsExistsActiveTask { get; }
        int ActiveTaskIndex { get; }
        
        bool IsEnabledPasteTask { get; }
        bool IsEnabledRemoveLink { get; }
        bool IsEnabledMilestone { get; }
        bool IsMilestone { get; }

        void Setup();
        void Clear();

        void DrawByPrinter(Graphics graphics, Rectangle rectangle, InGanttChartPrintArgs printArgs);
    }
}
