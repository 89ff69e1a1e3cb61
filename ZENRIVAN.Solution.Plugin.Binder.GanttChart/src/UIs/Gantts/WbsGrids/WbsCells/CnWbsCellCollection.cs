/*
 * Cell collection for WBS rows: the public constructor builds a new collection, and Clone copies
 * an existing one onto a new owner row through the protected copy constructor.
 */
using System;
using System.Drawing.Design;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
	///////////////////////////////////////////////////////////////////////////
	// MyNamespace::CnWbsCellCollection class

	[Serializable]
	public class CnWbsCellCollection : AgCellCollection, InWbsCellCollection
	{		
		// Constructors
		public CnWbsCellCollection() 
		{ 
			this.InitializeInstance();
		}
		protected CnWbsCellCollection(CnWbsCellCollection source, 
			ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows.InWbsRow ownerRow) : base(source, ownerRow) 
		{					
			this.CloneInstance(source);			
		}
		
		// Destructor
		~CnWbsCellCollection() 
		{ 
		}
		
		/// <summary>
		/// A hard cast, so any owner row that is not an InWbsRow throws InvalidCastException before
		/// the copy is made.
		/// </summary>
		public override IgCellCollection Clone(IgRow ownerRow)
		{			
			ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows.InWbsRow row = 
				(ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows.InWbsRow)ownerRow;
				
			return new CnWbsCellCollection(this, row);
		}

        #region Instance Methods
        #region Initialization And Termination
        private void InitializeInstance()
		{
		}
		
		private void CloneInstance(CnWbsCellCollection source)
		{
		}
		#endregion
		#endregion
	}
}
