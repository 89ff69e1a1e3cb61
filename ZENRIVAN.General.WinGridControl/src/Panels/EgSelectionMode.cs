/*
 * Selection unit for a panel's SelectionMode: none, whole row, whole column, or single cell.
 */
namespace ZENRIVAN.General.WinGridControl.Panels
{
    public enum EgSelectionMode
    {
        None,
        Row,
        Column,
        Cell
    }
}
