/*
 * Disposable base for gantt chart document entries, each one returning the document that owns it.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public interface InEntry : IgDisposable
    {
        InGanttChartDocument OwnerGanttChartDocument { get; }
    }
}
