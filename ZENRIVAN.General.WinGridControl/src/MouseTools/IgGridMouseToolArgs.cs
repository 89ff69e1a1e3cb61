/*
 * Mouse tool arguments extended with the grid cell involved in the mouse action.
 */
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.General.WinGridControl.MouseTools
{
    public interface IgGridMouseToolArgs : IgMouseToolArgs
    {
        IgCell Cell
        {
            get;
        }
    }
}
