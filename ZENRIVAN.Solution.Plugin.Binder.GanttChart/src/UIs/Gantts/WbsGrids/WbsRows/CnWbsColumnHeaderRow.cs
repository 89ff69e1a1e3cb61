/*
 * Header row of the WBS grid. CreateCell supplies a CnWbsColumnHeaderCell for a given column, and
 * new rows start at a fixed height. Clone goes through the protected copy constructor, which lets
 * the base copy its state while this class adds nothing of its own.
 */
using System;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows
{
	[Serializable]
	public class CnWbsColumnHeaderRow : ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows.AnWbsRow, InWbsColumnHeaderRow
	{
		#region constants

		/// <summary>
		/// Applies only to rows built by the public constructor; the copy constructor does not run
		/// InitializeInstance.
		/// </summary>
		private const int _DEFAULT_HEIGHT = 24;
		#endregion

		#region Constructors and Destructor

		public CnWbsColumnHeaderRow(InWbsColumnHeaderPanel ownerWbsColumnHeaderPanel)
			: base(ownerWbsColumnHeaderPanel)
		{
			InitializeInstance();
		}

		protected CnWbsColumnHeaderRow(CnWbsColumnHeaderRow source)
			: base(source)
		{
			CloneInstance(source);
		}

		~CnWbsColumnHeaderRow()
		{
			Dispose(false);
		}

		#endregion

		#region Dispose Methods

		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion

		#region ICloneable メンバ

		public override object Clone()
		{
			CnWbsColumnHeaderRow clone = new CnWbsColumnHeaderRow(this);

			return clone;
		}

		#endregion

		#region Overrides (AnWbsRow)

		protected override IgCell CreateCell(IgColumn column)
		{
			// The as cast yields null for a column that is not a WBS column header column, and
			// that null is passed on to the cell constructor.
			InWbsColumnHeaderColumn wbsColumnHeaderColumn = column as InWbsColumnHeaderColumn;
			CnWbsColumnHeaderCell cell = new CnWbsColumnHeaderCell(this, wbsColumnHeaderColumn);

			return cell;
		}

		#endregion

		#region Initializing And Terminating Methods (Instances)

		private void InitializeInstance()
		{
			Height = _DEFAULT_HEIGHT;
		}

		private void CloneInstance(CnWbsColumnHeaderRow source)
		{
		}

		private void TerminateInstance()
		{
		}

		#endregion
	}
}
