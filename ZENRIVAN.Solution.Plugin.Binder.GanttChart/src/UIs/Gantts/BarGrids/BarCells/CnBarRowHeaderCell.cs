/*
 * Draws one header cell above the Gantt bar grid, showing the date of its column in the format
 * that matches the row's BarDateType. In YearMonth rows, neighbouring columns of the same month
 * are drawn as one merged block. Inner left and right lines are left out, and the month text is
 * drawn once, at the start of the run, across the widened width. That width is clipped to the
 * visible draw area. The other date types draw every cell with full borders and centred text.
 */
#pragma warning disable 1591

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells
{
    using System;
    using System.Drawing;

    using ZENRIVAN.General.WinFramework.Drawings.Shapes;
    using ZENRIVAN.General.WinGridControl.Cells;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
    using ZENRIVAN.General.ComFramework.Utils;

    [Serializable]
    public class CnBarRowHeaderCell : AnBarCell, InBarRowHeaderCell
    {
		/// <summary>
		/// A fixed light background, applied as the cell's fill in InitializeInstance.
		/// </summary>
		private readonly Color _DEFAULT_COLOR_BACK = Color.FromArgb(239, 237, 222);

		public CnBarRowHeaderCell(InBarRowHeaderRow ownerRow, InBarRowHeaderColumn ownerColumn)
			: base(ownerRow, ownerColumn)
		{
			this.InitializeInstance();
		}

        protected CnBarRowHeaderCell(CnBarRowHeaderCell source, InBarRowHeaderRow ownerRow, InBarRowHeaderColumn ownerColumn)
            : base(source, ownerRow, ownerColumn)
        {
            this.CloneInstance(source);
        }

        ~CnBarRowHeaderCell()
        {
            this.Dispose(false);
        }

        protected override void DisposeCore (bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        private InBarRowHeaderRow OwnerRow
        {
            get { return (InBarRowHeaderRow)base.OwnerRow; }
        }

        private InBarRowHeaderColumn OwnerColumn
        {
            get { return (InBarRowHeaderColumn)base.OwnerColumn; }
        }

        public override IgCell Clone(ZENRIVAN.General.WinGridControl.RowColumns.Rows.IgRow ownerRow, ZENRIVAN.General.WinGridControl.RowColumns.Columns.IgColumn ownerColumn)
        {
            InBarRowHeaderRow row = ownerRow as InBarRowHeaderRow;
            InBarRowHeaderColumn column = ownerColumn as InBarRowHeaderColumn;
            return new CnBarRowHeaderCell(this, row, column);
        }

		/// <summary>
		/// Only YearMonth rows narrow the border set; every other date type keeps EgLineType.Both.
		/// </summary>
		protected override void DrawCellLayer(Graphics graphics, Rectangle drawArea, Rectangle cellArea)
		{
			AgCell.EgLineType lineType = AgCell.EgLineType.Both;
			if (this.OwnerRow.BarDateType == EnBarDateType.YearMonth)
			{
				lineType = this.GetYearMonthLineType(drawArea, cellArea);
			}

			Color lineColor = this.OwnerGridPanel.LineColor;
			float lineWidth = this.OwnerGridPanel.LineWidth;

			base.DrawCell(graphics, drawArea, cellArea, base.FillColor, true, true, lineType, lineColor, lineWidth);
		}

		protected override void DrawValueLayer(Graphics graphics, Rectangle drawArea, Rectangle cellArea)
		{
			string text = this.GetDateTimeText();
			bool wordWrap = true;
			ContentAlignment align = ContentAlignment.MiddleCenter;

			float rowHeight = this.OwnerRow.Height;
			float columnWidth = this.OwnerColumn.Width;
			// The font size follows the smaller side of the cell, scaled by 0.5 when printing and
			// 0.8 on screen. For example, height 20 and width 30 give 20 × 0.8 = 16 on screen. A
			// zero result is raised to 1.
			float emSize = (rowHeight > columnWidth ? columnWidth : rowHeight) * (base.IsPrint ? 0.5f : 0.8f);

			base.ValueFont.Size = emSize > 0f ? emSize : 1f;

			if (this.OwnerRow.BarDateType == EnBarDateType.YearMonth)
			{
				align = ContentAlignment.MiddleLeft;
				// cellArea is a local copy, so widening it only affects this text measurement and
				// drawing.
				cellArea.Width = this.GetDrawableYearMonthWidth(drawArea, cellArea);

				if (!this.IsDrawYearMonthText(graphics, drawArea, cellArea, text))
				{
					text = null;
				}
			}

			if (!CgInstanceUtil.IsNull(text))
			{
				base.DrawText(graphics, drawArea, cellArea, text, wordWrap, align, base.ValueColor);
			}
		}
	
		private void InitializeInstance()
		{
			base.FillColor = this._DEFAULT_COLOR_BACK;
		}
	
        private void CloneInstance(CnBarRowHeaderCell source)
        {
        }
	
        private void TerminateInstance()
        {
        }
	
		/// <summary>
		/// Top and bottom lines are always drawn. A left line is added only at the left edge of the
		/// draw area or where the month changes from the previous column, and a right line only at
		/// the right edge of the draw area or on the last column.
		/// </summary>
		private AgCell.EgLineType GetYearMonthLineType(Rectangle drawArea, Rectangle cellArea)
		{
			AgCell.EgLineType lineType = AgCell.EgLineType.Top | AgCell.EgLineType.Bottom;
			
			if (drawArea.Left == cellArea.Left || !this.IsPrevYearMonthEquals())
			{
				lineType |= AgCell.EgLineType.Left;
			}

			if (drawArea.Right == cellArea.Right || this.OwnerColumn.IsLast)
			{
				lineType |= AgCell.EgLineType.Right;
			}

			return lineType;
		}

		private string GetDateTimeText()
		{
			// The year-month format is also the fallback for any BarDateType not listed in the
			// switch.
			EgDateTimeFormat returnFormat = EgDateTimeFormat.YYYY年MM月;
			switch (this.OwnerRow.BarDateType)
			{
				case EnBarDateType.YearMonth:
					returnFormat = EgDateTimeFormat.YYYY年MM月;
					break;
				case EnBarDateType.Day:
					returnFormat = EgDateTimeFormat.Day;
					break;
			    case EnBarDateType.Weekly:
			        returnFormat = EgDateTimeFormat.DayOfWeek;
			        break;
			}

			return CgDateTimeUtil.ToString(this.OwnerColumn.DateTime, returnFormat);
		}

		/// <summary>
		/// The text is drawn only in the first column of a month run, or in the cell at the left
		/// edge of the draw area. It must also fit in the widened width.
		/// </summary>
		private bool IsDrawYearMonthText(Graphics graphics, Rectangle drawArea, Rectangle cellArea, string text)
		{
			if ((cellArea.Left != drawArea.Left && this.IsPrevYearMonthEquals()) || 
				cellArea.Width < base.ValueFont.MeasureString(graphics, text).Width)
			{
				return false;
			}

			return true;
		}

		private bool IsPrevYearMonthEquals()
		{
			if (this.OwnerColumn.IsFirst)
			{
				return false;
			}

			return this.IsYearMonthEquals(this.OwnerColumn.Index - 1);
		}

		/// <summary>
		/// Compares the owner column's year and month with those of the column at columnIndex,
		/// which need not be the adjacent one.
		/// </summary>
		private bool IsYearMonthEquals(int columnIndex)
		{
			InBarRowHeaderColumn current = this.OwnerColumn;
			InBarRowHeaderColumn prev = (InBarRowHeaderColumn)base.OwnerGridPanel.Columns[columnIndex];

			DateTime dateTimeCurrent = current.DateTime;
			DateTime dateTimePrev = prev.DateTime;

			return dateTimeCurrent.Year == dateTimePrev.Year && dateTimeCurrent.Month == dateTimePrev.Month;
		}

		/// <summary>
		/// Starts from the cell's width and adds following columns while they share its year and
		/// month, stopping at the draw area's right edge. For example, with Left 100 and columns of
		/// width 30, and the draw area's right edge at 200, the width grows 30, 60, 90 and then
		/// 100. The last column is cut to 200 − 190 = 10.
		/// </summary>
		private int GetDrawableYearMonthWidth(Rectangle drawArea, Rectangle cellArea)
		{
			Rectangle targetDrawArea = drawArea;
			Rectangle targetCellArea = cellArea;

			int drawableWidth = targetCellArea.Width;
			if (targetCellArea.Right < targetDrawArea.Right)
			{
				int columnCount = base.OwnerGridPanel.Columns.Count;
				int indexOffset = this.OwnerColumn.Index + 1;
				for (int i = indexOffset; i < columnCount; i++)
				{
					if (!this.IsYearMonthEquals(i))
					{
						break;
					}

					ZENRIVAN.General.WinGridControl.RowColumns.Columns.IgColumn nextColumn = base.OwnerGridPanel.Columns[i];
					if (targetCellArea.Left + drawableWidth + nextColumn.Width < targetDrawArea.Right)
					{
						drawableWidth += nextColumn.Width;
					}
					else
					{
						drawableWidth += targetDrawArea.Right - (targetCellArea.Left + drawableWidth);
						break;
					}
				}
			}

			return drawableWidth;
		}
    }
}
