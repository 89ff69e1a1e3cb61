/*
 * Checks the grid control through a helper that builds a loaded grid of two columns and three
 * rows. Inserting and removing rows must keep every row's index and top contiguous in both the
 * body and column-header panels. Setting a cell value twice must raise the body panel's change
 * event carrying the prior and new values. Hit-testing must return the cell under a point, and
 * null just past the last row or the column's right edge.
 */
using System.Collections.Generic;
using System.Drawing;
using Xunit;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;

namespace ProjectBinder.Tests
{
	/// <summary>What the Gantt chart's WBS and bar grids rely on in the grid control (007): rows, cell values, hit-testing.</summary>
	public class GridControlTests
	{
		/// <summary>A loaded grid (its panels attached, as in a shown form) of two columns and three rows; the middle row is taller so that tops depend on order.</summary>
		private static CgGrid NewGrid()
		{
			var grid = new CgGrid();
			grid.CreateControl();
			grid.AddColumn();
			grid.AddColumn();
			grid.AddRow();
			grid.AddRow();
			grid.AddRow();
			// Example: after InsertRow(0) this tall row sits at index 2, so row 3's top is the sum
			// of rows 0 to 2's heights, including the extra 7.
			grid.BodyPanel.Rows[1].Height += 7;
			return grid;
		}

		private static void AssertRowsInOrder(IgGridPanel panel)
		{
			// Rows are walked in list order, starting from a top of 0. Each Index must equal its
			// position and each Top must equal the previous row's Bottom, so a gap, an overlap or
			// a stale index fails.
			int top = 0;
			for (int i = 0; i < panel.Rows.Count; i++)
			{
				Assert.Equal(i, panel.Rows[i].Index);
				Assert.Equal(top, panel.Rows[i].Top);
				top = panel.Rows[i].Bottom;
			}
		}

		[Fact]
		public void AddInsertAndRemoveRowKeepIndexesAndTopsInOrder()
		{
			using (CgGrid grid = NewGrid())
			{
				var tall = grid.BodyPanel.Rows[1];
				grid.InsertRow(0);
				Assert.Equal(4, grid.BodyPanel.Rows.Count);
				Assert.Equal(4, grid.ColumnHeaderPanel.Rows.Count);
				// The tall row object must move from index 1 to 2 rather than be replaced, so
				// identity is checked with Assert.Same.
				Assert.Same(tall, grid.BodyPanel.Rows[2]);
				AssertRowsInOrder(grid.BodyPanel);

				grid.RemoveRow(1);
				Assert.Equal(3, grid.BodyPanel.Rows.Count);
				Assert.Equal(3, grid.ColumnHeaderPanel.Rows.Count);
				Assert.Same(tall, grid.BodyPanel.Rows[1]);
				AssertRowsInOrder(grid.BodyPanel);
				AssertRowsInOrder(grid.ColumnHeaderPanel);
			}
		}

		[Fact]
		public void CellValueChangeRaisesPanelEventWithOldAndNewValue()
		{
			using (CgGrid grid = NewGrid())
			{
				var seen = new List<IgCellValueChangedEventArgs>();
				grid.BodyPanel.CellValueChangedEvent += (sender, e) => seen.Add(e);
				IgCell cell = grid.BodyPanel.Rows[2].Cells[1];
				cell.Value = "a";
				cell.Value = "b";

				// Two assignments give two events. The second carries "a" as OldValue, which shows
				// the event reports the value held before the assignment.
				Assert.Equal(2, seen.Count);
				Assert.Equal(2, seen[1].RowIndex);
				Assert.Equal(1, seen[1].ColumnIndex);
				Assert.Equal("a", seen[1].OldValue);
				Assert.Equal("b", seen[1].NewValue);
			}
		}

		[Fact]
		public void HitTestFindsTheCellUnderThePointAndNothingOutside()
		{
			using (CgGrid grid = NewGrid())
			{
				var body = grid.BodyPanel;
				var row = body.Rows[2];
				var column = body.Columns[1];
				var inside = new Point(column.Left + column.Width / 2, row.Top + row.Height / 2);

				Assert.Same(row.Cells[1], body.GetCellAtClientPoint(inside));
				// Row 2 is the last row, so a point five pixels below its bottom hits no row and
				// must give null, not an edge cell.
				Assert.Null(body.GetCellAtClientPoint(new Point(inside.X, row.Bottom + 5)));
				Assert.Null(body.GetCellAtClientPoint(new Point(column.Right + 5, inside.Y)));
			}
		}
	}
}
