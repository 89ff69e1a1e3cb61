/*
 * Line choice for a panel's LineStyle: none, horizontal, vertical or both.
 */
namespace ZENRIVAN.General.WinGridControl.Panels
{
    public enum EgLineStyle
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}
