/*
 * Display mode of a gantt chart, with Day, numbered 0, as its only value.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    public enum EnDisplayMode
    {
        Day = 0,
    }
}
