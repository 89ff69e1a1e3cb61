/*
 * Expander for a cell, whose points are calculated from that cell's rectangle.
 */
using System.Drawing;

using ZENRIVAN.General.WinFramework.Drawings.Shapes.Expanders;

namespace ZENRIVAN.General.WinGridControl.Cells
{
    public interface IgCellExpander : IgExpander
    {
        void CalculatePoints(Rectangle cellArea);
    }
}
