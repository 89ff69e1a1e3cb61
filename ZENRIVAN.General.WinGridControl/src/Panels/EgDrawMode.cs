/*
 * Two drawing modes, reported by IgGridPanel.DrawMode: Combine or Separate.
 */
namespace ZENRIVAN.General.WinGridControl.Panels
{
    public enum EgDrawMode
    {
        Combine,
        Separate
    }
}
