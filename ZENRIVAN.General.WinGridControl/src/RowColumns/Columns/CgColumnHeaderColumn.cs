/*
 * Concrete column used for column headers, adding nothing to AgColumn beyond a Clone that copies
 * through the protected copy constructor chain.
 */
using System;

using ZENRIVAN.General.WinGridControl.Panels;


namespace ZENRIVAN.General.WinGridControl.RowColumns.Columns
{
	[Serializable()]
	public class CgColumnHeaderColumn: AgColumn
	{
		#region Constructors and Destructor

		public CgColumnHeaderColumn(IgGridPanel ownerGridPanel)
			: base(ownerGridPanel)
		{
			InitializeInstance();
		}
		protected CgColumnHeaderColumn(CgColumnHeaderColumn source)
			: base(source)
		{
			CloneInstance(source);
		}
		~CgColumnHeaderColumn()
		{
			Dispose(false);
		}

		protected override void DisposeCore(bool disposing)
		{
			// 자식 유형의 고유 자원 할당 해제 코드
			// ------------
			if (disposing)
			{
				TerminateInstance();
			}
			// ------------

			// 부모 유형의 자원 할당 해제 코드
			base.DisposeCore(disposing);
		}

		#endregion

		#region Overridden Methods (IgRowColumn)

		public override object Clone()
		{
			// The copy runs through the AgRowColumn and AgColumn copy steps. The clone therefore
			// shares the source's panel reference, keeps its widths, positions and visibility, and
			// starts unselected.
			return new CgColumnHeaderColumn(this);
		}

		#endregion

		#region Other Methods

		private void InitializeInstance()
		{
		}
		private void CloneInstance(CgColumnHeaderColumn source)
		{
		}
		private void TerminateInstance()
		{
		}

		#endregion
	}
}
