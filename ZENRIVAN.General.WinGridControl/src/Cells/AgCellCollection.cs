/*
 * Holds a row's cells as a list and defines the abstract Clone contract by which a row's cells are
 * copied. The copy constructor walks the source list in order and adds a clone of each cell. Each
 * clone is bound to the new owner row and to that cell's existing column.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;


namespace ZENRIVAN.General.WinGridControl.Cells
{
	[Serializable()]
	public abstract class AgCellCollection: AgList<IgCell>, IgCellCollection
	{
		#region Constructors and Destructor

		protected AgCellCollection()
		{
			InitializeInstance();
		}
		protected AgCellCollection(AgCellCollection source, IgRow ownerRow)
		{
			CloneInstance(source, ownerRow);
		}
		~AgCellCollection()
		{
		}

		#endregion

		// IgCellCollection

		#region Abstract Methods (IgCellCollection)

		public abstract IgCellCollection Clone(IgRow ownerRow);

		#endregion

		#region Other Methods

		private void InitializeInstance()
		{
		}
		private void CloneInstance(AgCellCollection source, IgRow ownerRow)
		{
			for (int i = 0; i < source.Count; i++)
			{
                IgColumn ownerColumn = source[i].OwnerColumn;
				// Only the row ownership changes; the column comes from the source cell, and the
				// copy has the same count and order as the source.
				InnerList.Add(source[i].Clone(ownerRow, ownerColumn));
			}
		}

		#endregion
	}
}
