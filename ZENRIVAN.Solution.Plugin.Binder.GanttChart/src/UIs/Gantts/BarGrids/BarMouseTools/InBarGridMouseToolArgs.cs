/*
 * Bar grid mouse tool arguments, built on the grid's own mouse tool arguments. They add the bar
 * mode with its plan and progress checks, the plan involved, and a context menu strip.
 */
using System.Windows.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.General.WinGridControl.MouseTools;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools
{
    public interface InBarGridMouseToolArgs : IgGridMouseToolArgs
    {
        EnBarMode BarMode { get; }
        bool IsPlanMode { get; }
        bool IsProgressMode { get; }
        
        InPlan Plan { get; }

        ContextMenuStrip ContextMenuStrip { get; }
    }
}
