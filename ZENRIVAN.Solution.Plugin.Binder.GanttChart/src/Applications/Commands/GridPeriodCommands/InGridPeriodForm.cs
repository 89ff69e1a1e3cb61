/*
 * Disposable form contract for choosing a start date and an end date. The maximum start and
 * minimum end are write-only values given to the form.
 */
using System;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.GridPeriodCommands
{
    public interface InGridPeriodForm : IgDisposableForm
    {
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        DateTime MaxStartDate { set; }
        DateTime MinEndDate { set; }
    }
}
