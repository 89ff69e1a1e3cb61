/*
 * Progress shape handle. Right, numbered 0, is its only handle, so Minimum and Maximum both equal
 * it.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
    public enum EnProgressHandle
    {
        Minimum = Right,
        Right = 0,
        Maximum = Right,
    }
}
