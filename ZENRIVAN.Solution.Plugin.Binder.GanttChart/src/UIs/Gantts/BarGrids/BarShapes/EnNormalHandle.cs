/*
 * Handles of a normal plan shape, numbered 0 to 3, with Minimum equal to Left and Maximum equal to
 * Bottom.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
    public enum EnNormalHandle
    {
        Minimum = Left,
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3,
        Maximum = Bottom,
    }
}
