/*
 * Abstract base for the cells of the WBS grid, layered on AgCell and implementing InWbsCell. Both
 * constructors hand the owner row and column, plus a source cell when copying, to the base and
 * then run a private hook. The finalizer calls Dispose(false), and DisposeCore runs
 * TerminateInstance only on explicit disposal before always chaining to the base.
 */
using System;
using System.Drawing.Design;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
	///////////////////////////////////////////////////////////////////////////
	// MyNamespace::AnWbsCell class

	[Serializable]
	public abstract class AnWbsCell : AgCell, InWbsCell
	{		
		// Constructors
		protected AnWbsCell(
			ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows.InWbsRow ownerRow, 
			ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns.InWbsColumn ownerColumn) : 
			base(ownerRow, ownerColumn) 
		{ 
			this.InitializeInstance();						
		}
		protected AnWbsCell(AnWbsCell source, 
			ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows.InWbsRow ownerRow,
			ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns.InWbsColumn ownerColumn) : 
			base(source, ownerRow, ownerColumn) 
		{			
			this.CloneInstance(source);			
		}
		
		// Destructor
		~AnWbsCell() 
		{ 
			this.Dispose(false); 
		}

        #region Methods
        #region Disposal
        /// <summary>
        /// TerminateInstance runs only when disposing is true, so the finalizer path, which passes
        /// false, skips it; base.DisposeCore is called last in both cases.
        /// </summary>
        protected override void DisposeCore(bool disposing)
		{	
			if(disposing)
			{
				this.TerminateInstance();
			}

			base.DisposeCore(disposing);
		}
		#endregion

        #region Initialization And Termination
        private void InitializeInstance()
		{
		}

		private void CloneInstance(AnWbsCell source)
		{
		}
		
		private void TerminateInstance()
		{
		}
		#endregion
		#endregion
	}
}
