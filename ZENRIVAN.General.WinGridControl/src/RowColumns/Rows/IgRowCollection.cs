/*
 * Ordered list of rows with the collection's own Top, Left and Bottom edges and a count of visible
 * rows. CalculateTop takes a starting index to lay out row positions. Lookups return neighbouring
 * rows or the row found at a Y coordinate.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Rows
{
    public interface IgRowCollection : IgList<IgRow>
    {
        //============================
        int Top
        {
            get;
        }
        //----------------------------
        int Left
        {
            get;
        }
        //----------------------------
        int Bottom
        {
            get;
        }
        //============================
        int VisibledCount
        {
            // Can differ from the list's full count, because each row carries its own settable
            // IsVisibled flag from IgRowColumn.
            get;
        }
        //============================
        void CalculateTop(int index);
        //-------------------------------------------------------------------------------
        IgRow FindNext(IgRow row);
        //============================
        IgRow FindPrevious(IgRow row);
        //============================
        IgRow FindAtY(int y);
        //-------------------------------------------------------------------------------
    }
}
