/*
 * Date types for bar row headers: year-month 0, day 1 and weekly 2.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows
{
    public enum EnBarDateType
    {
        YearMonth = 0,
        Day = 1,
        Weekly = 2,
    }
}
