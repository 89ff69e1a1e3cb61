/*
 * Plan types of a bar shape: group 0, normal 1 and milestone 2.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
    public enum EnPlanType
    {
        Group = 0,
        Normal = 1,
        Milestone = 2,
    }
}
