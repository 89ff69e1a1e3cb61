/*
 * Read-only data for one cell value change: the row index, the column index, and the value before
 * and after. These are the same four values that CgCellValueChangedEventArgs takes.
 */
using System;

using ZENRIVAN.General.WinFramework.Events;

namespace ZENRIVAN.General.WinGridControl.Cells
{
    public interface IgCellValueChangedEventArgs : IgEventArgs
    {
        int RowIndex
        {
            get;
        }
        //----------------------------
        int ColumnIndex
        {
            get;
        }
        //----------------------------
        Object OldValue
        {
            get;
        }
        //----------------------------
        Object NewValue
        {
            get;
        }
    }
}
