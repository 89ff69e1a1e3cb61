/*
 * Orders rows by ascending Top. Top gives the print or display position depending on the owning
 * panel's print state, so order can differ between the two.
 */
using System;
using System.Collections.Generic;

using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;


namespace ZENRIVAN.General.WinGridControl.RowColumns.Rows
{
	[Serializable()]
	public class CgRowTopComparer: IComparer<IgRow>
	{
		#region Constructors and Destructor

		public CgRowTopComparer()
		{
		}
		~CgRowTopComparer()
		{
		}

		#endregion

		#region Methods (IComparer<IgRow>)

		public int Compare(IgRow x, IgRow y)
		{
			return x.Top.CompareTo(y.Top);
		}

		#endregion
	}
}
