/*
 * Body cell of the WBS grid whose behaviour depends on the owner column's WbsKind, read once when
 * the cell is constructed. Drawing happens in two layers: DrawCellLayer paints the background and
 * grid lines using the panel's line colour and width, and DrawValueLayer paints the text from
 * GetText, aligned by GetTextAlignment. Clone produces a copy bound to a new row and column
 * through the protected copy constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Design;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsEditors;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
	///////////////////////////////////////////////////////////////////////////
	// MyNamespace::CnWbsBodyCell class

	[Serializable]
	public class CnWbsBodyCell : AnWbsCell, InWbsBodyCell
	{		
		// Constructors
		public CnWbsBodyCell(InWbsBodyRow ownerRow, InWbsBodyColumn ownerColumn) : 
			base(ownerRow, ownerColumn) 
		{ 
			this.InitializeInstance();						
		}
		protected CnWbsBodyCell(CnWbsBodyCell source, InWbsBodyRow ownerRow,
			InWbsBodyColumn ownerColumn) : base(source, ownerRow, ownerColumn) 
		{			
			this.CloneInstance(source);			
		}
		
		// Destructor
		~CnWbsBodyCell() 
		{ 
			this.Dispose(false); 
		}
		
		#region Properties
		/// <summary>
		/// A hard cast of the base owner, so it throws InvalidCastException if the owner row is not
		/// an InWbsBodyRow.
		/// </summary>
		private InWbsBodyRow OwnerRow
		{
			get{return (InWbsBodyRow)base.OwnerRow;}
		}
		private InWbsBodyColumn OwnerColumn
		{
			get{return (InWbsBodyColumn)base.OwnerColumn;}
		}
        #endregion

        #region Methods
        #region Disposal
        protected override void DisposeCore(bool disposing)
		{	
			if(disposing)
			{
				this.TerminateInstance();
			}

			base.DisposeCore(disposing);
		}
		#endregion

		/// <summary>
		/// The `as` casts turn a row or column of another type into null, which is then passed on
		/// to the copy constructor unchanged.
		/// </summary>
		public override IgCell Clone(IgRow ownerRow, IgColumn ownerColumn)
		{			
			InWbsBodyRow row = ownerRow as InWbsBodyRow;
			InWbsBodyColumn column = ownerColumn as InWbsBodyColumn;
			
			return new CnWbsBodyCell(this, row, column);
		}
		
		protected override void DrawCellLayer(Graphics graphics, Rectangle drawArea, Rectangle cellArea)
		{		
			Color foreColor = Color.Empty;
			Color backColor = Color.Empty;
			
			// Both colours come back through ref, but only backColor is used in this layer.
			this.GetColor(ref backColor, ref foreColor);
			
			AgCell.EgLineType lineType = this.LineTypeFromStyle;
			Color lineColor = this.OwnerGridPanel.LineColor;	
			float lineWidth = this.OwnerGridPanel.LineWidth;
			
			this.DrawCell(graphics, drawArea, cellArea, backColor, true, false, lineType, lineColor, lineWidth);
		}

        protected override void DrawValueLayer(Graphics graphics, Rectangle drawArea, Rectangle cellArea)
		{
			Color foreColor = Color.Empty;
			Color backColor = Color.Empty;
			
			this.GetColor(ref backColor, ref foreColor);
			
			string text = this.GetText();
			
			// The unit is set to Point on every draw so that the sizes below are always in points.
			this.ValueFont.Unit = GraphicsUnit.Point;
			// A printed cell uses 8 pt and an on-screen cell uses 9 pt.
			this.ValueFont.Size = IsPrint ? 8.0f : 9.0f;
			

			ContentAlignment alignment = this.GetTextAlignment();
			
			// Text is drawn only when CgInstanceUtil.IsNull reports it as non-null.
			if(CgInstanceUtil.IsNull(text) == false)
			{
				this.DrawText(graphics, drawArea, cellArea, text, false, alignment, foreColor);
			}
		}

        #region Initialization And Termination
        /// <summary>
        /// No-column cells can be neither activated nor edited, Name cells can expand, and Member
        /// cells edit through CnWbsMemberEditor. Any other kind keeps the base defaults. CanSelect
        /// is cleared for every kind after the switch.
        /// </summary>
        private void InitializeInstance()
		{
			switch(this.OwnerColumn.WbsKind)
			{
				case EnWbsKind.No:
					this.CanActive = false;
					this.CanEdit = false;
					break;
				case EnWbsKind.Name:
					this.CanExpand = true;
					break;
				case EnWbsKind.Member:
					this.EditorType = typeof(CnWbsMemberEditor);
					break;
			}

			this.CanSelect = false;
		}
		
		private void CloneInstance(CnWbsBodyCell source)
		{
		}
		
		private void TerminateInstance()
		{
		}
		#endregion

        #region Functions
        /// <summary>
        /// Name columns are left-aligned; every other kind is centred.
        /// </summary>
        private ContentAlignment GetTextAlignment()
		{
			ContentAlignment alignment = ContentAlignment.MiddleCenter;
			if(this.OwnerColumn.WbsKind == EnWbsKind.Name)
			{
				alignment = ContentAlignment.MiddleLeft;
			}


			return alignment;
		}
		
		/// <summary>
		/// Convert.ToString yields an empty string for a null Value. A No column ignores Value and
		/// shows the 1-based row position, so Index 0 shows "1" and Index 4 shows "5".
		/// </summary>
		private string GetText()
		{
			string text = Convert.ToString(this.Value);
			if(this.OwnerColumn.WbsKind == EnWbsKind.No)
			{
				text = Convert.ToString(this.OwnerRow.Index + 1);
			}

			return text;
		}
        #endregion
        #endregion
    }
}
