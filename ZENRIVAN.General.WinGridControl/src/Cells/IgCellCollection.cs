/*
 * List of IgCell whose Clone takes a new owning IgRow, matching the row parameter of IgCell.Clone.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.General.WinGridControl.Cells
{
    public interface IgCellCollection : IgList<IgCell>
    {
        IgCellCollection Clone(IgRow ownerRow);
    }
}
