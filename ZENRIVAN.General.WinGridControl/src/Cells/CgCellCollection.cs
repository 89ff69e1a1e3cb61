/*
 * Concrete cell collection whose Clone(ownerRow) calls the protected copy constructor, so the base
 * class copies every cell onto the new row before this class's own empty copy step runs.
 */
using System;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;


namespace ZENRIVAN.General.WinGridControl.Cells
{
	[Serializable()]
	public class CgCellCollection : AgCellCollection
	{
		#region Constructors and Destructor

		public CgCellCollection()
		{
			InitializeInstance();
		}
		protected CgCellCollection(CgCellCollection source, IgRow ownerRow)
			:base(source, ownerRow)
		{
			CloneInstance(source);
		}
		~CgCellCollection()
		{
		}

		#endregion

		#region Overridden Methods (IgCellCollection)

		public override IgCellCollection Clone(IgRow ownerRow)
		{
			// Returning a new CgCellCollection keeps the copy's runtime type, so cloning the copy
			// again goes through this same path.
			return new CgCellCollection(this, ownerRow);
		}

		#endregion

		#region Other Methods

		private void InitializeInstance()
		{
		}
		private void CloneInstance(CgCellCollection source)
		{
		}

		#endregion
	}
}
