/*
 * Disposable form contract that yields a move delta. Its largest left and right moves are given to
 * it as write-only values.
 */
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MoveAllPlanCommands
{
    public interface InMoveAllPlanForm : IgDisposableForm
    {
        int Delta { get; }
        int MaxLeftDelta { set; }
        int MaxRightDelta { set; }
    }
}
