/*
 * One grid row that holds the IgCellCollection for its cells, along with an index, a settable
 * height and a read-only bottom edge. It creates a cell for a given column through AddCell or
 * InsertCell. ReplaceCell swaps one cell for another and returns a bool. Draw paints the row from
 * a graphics target, a draw area, a Y position and a column index.
 */
using System;
using System.Drawing;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Rows
{
    public interface IgRow : IgRowColumn
    {
        //============================
        IgCellCollection Cells
        {
            // Read-only collection; the row's own cell methods and
            // IgCellCollection.Clone(ownerRow) are the members here that produce cells.
            get;
        }
        //============================
        int Index
        {
            get;
        }
        //============================
        int Height
        {
            get; set;
        }
        //----------------------------
        int Bottom
        {
            get;
        }
        //-------------------------------------------------------------------------------
        IgCell AddCell(IgColumn column);
        //============================
        IgCell InsertCell(int columnIndex, IgColumn column);
        //============================
        bool ReplaceCell(IgCell before, IgCell after);
        //-------------------------------------------------------------------------------
        void Draw(Graphics graphics, Rectangle drawArea, int y, int columnIndex);
        //-------------------------------------------------------------------------------
    }
}
