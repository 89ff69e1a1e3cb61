/*
 * Disposable form contract that reads and writes a display period as a whole number.
 */
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPeriodCommands
{
    public interface InDisplayPeriodForm : IgDisposableForm
    {
        int DisplayPeriod { get; set; }
    }
}
