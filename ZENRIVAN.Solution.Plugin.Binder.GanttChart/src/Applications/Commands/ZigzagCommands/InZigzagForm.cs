/*
 * Disposable form contract that reads and writes a zigzag flag and a date. The start and end dates
 * are write-only values given to the form.
 */
using System;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ZigzagCommands
{
    public interface InZigzagForm : IgDisposableForm
    {
        bool IsZigzag { set; get; }
        DateTime StartDate { set; }
        DateTime EndDate { set; }
        DateTime Date { set; get; }
    }
}
