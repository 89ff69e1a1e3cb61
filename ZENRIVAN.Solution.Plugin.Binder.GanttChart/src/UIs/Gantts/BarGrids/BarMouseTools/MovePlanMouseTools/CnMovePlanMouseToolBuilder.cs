/*
 * Decides whether a mouse event on the bar grid's body should start CnMovePlanMouseTool. CanHandle
 * runs the same panel, mouse-args and cell checks as the bar body cell builder. It then also
 * requires plan mode, a live plan that is normal or a milestone, a context menu strip, and a
 * pointer inside the plan's shape. Each failing check returns false immediately, so the shape hit
 * test runs only after everything else has passed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.MovePlanMouseTools
{
	public class CnMovePlanMouseToolBuilder : ZENRIVAN.General.WinFramework.Tools.MouseTools.AgMouseToolBuilder
	{
		private static readonly System.Type __TYPE = typeof(CnMovePlanMouseTool);

		#region Constructors and Destructors

		public CnMovePlanMouseToolBuilder() : base(__TYPE)
		{
			InitializeInstance();
		}

		~CnMovePlanMouseToolBuilder()
		{
		}

		#endregion

		#region Initializing And Terminating Methods (Instances)

		private void InitializeInstance()
		{
		}

		#endregion

		#region Overrides (IgMouseToolBuilder)

		public override bool CanHandle(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			MouseEventArgs mouseArgs = request.MouseArgs;
			IgMouseToolArgs mouseToolArgs = request.MouseToolArgs;

			InBarBodyPanel barBodyPanel = request.Executant as InBarBodyPanel;
			if (!CgInstanceUtil.IsAlived(barBodyPanel))
			{
				return false;
			}

			if (CgInstanceUtil.IsNull(mouseArgs))
			{
				return false;
			}

			InBarGridMouseToolArgs barGridMouseToolArgs = mouseToolArgs as InBarGridMouseToolArgs;
			if (CgInstanceUtil.IsNull(barGridMouseToolArgs))
			{
				return false;
			}

			InBarBodyCell barBodyCell = barGridMouseToolArgs.Cell as InBarBodyCell;
			if (!CgInstanceUtil.IsAlived(barBodyCell))
			{
				return false;
			}

			// Outside plan mode, no plan move is started from this builder.
			if (!barGridMouseToolArgs.IsPlanMode)
			{
				return false;
			}

			#region Skip if Plan Doesn't Exist or is Neither Normal nor Milestone

			if (!CgInstanceUtil.IsAlived(barGridMouseToolArgs.Plan))
			{
				return false;
			}

			// A plan that is neither normal nor a milestone is rejected, just as a missing plan is
			// above.
			if (!barGridMouseToolArgs.Plan.IsNormal && !barGridMouseToolArgs.Plan.IsMilestone)
			{
				return false;
			}

			#endregion

			// Unlike the cell builder, here a missing context menu strip rejects the request
			// instead of being the final condition.
			if (!CgInstanceUtil.IsAlived(barGridMouseToolArgs.ContextMenuStrip))
			{
				return false;
			}

			#region Containing Point in Plan

			// Mouse coordinates are relative to the panel, so they are converted to grid
			// coordinates before being given to the plan's shape hit test.
			Point convertedPoint = barBodyPanel.ConvertPointToGrid(mouseArgs.Location);
			if (barGridMouseToolArgs.Plan.ContainsPointInShape(convertedPoint))
			{
				return true;
			}

			#endregion

			return false;
		}
		#endregion
	}
}
