/*
 * One grid column, built on IgRowColumn, with its index in the list, first and last flags, a
 * settable width and a read-only right edge.
 */
using System;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Columns
{
    public interface IgColumn : IgRowColumn
    {
        int Index
        {
            // Index, IsFirst and IsLast have no setters, so a column's place in the list is not
            // changed through the column itself.
            get;
        }
        //----------------------------
        bool IsFirst
        {
            get;
        }
        //----------------------------
        bool IsLast
        {
            get;
        }
        //============================
        int Width
        {
            get; set;
        }
        //----------------------------
        int Right
        {
            // Read-only, unlike Left, which is settable through IgRowColumn.
            get;
        }
        //-------------------------------------------------------------------------------
    }
}
