/*
 * One printed page, given as a start index and an end index.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    public interface InPage
    {
        int StartIndex { get; }
        int EndIndex { get; }
    }
}
