/*
 * Ordered list of columns with the collection's own Top, Left and Right edges. CalculateLeft takes
 * a starting index to lay out column positions. Lookups return the next or previous neighbour of a
 * column, or the column found at an X coordinate.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Columns
{
    public interface IgColumnCollection : IgList<IgColumn>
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
        int Right
        {
            get;
        }
        //============================
        void CalculateLeft(int index);
        //-------------------------------------------------------------------------------
        IgColumn FindNext(IgColumn column);
        //----------------------------
        IgColumn FindPrevious(IgColumn column);
        //============================
        IgColumn FindAtX(int x);
        //-------------------------------------------------------------------------------
    }
}
