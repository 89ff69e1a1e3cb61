/*
 * Decides whether a mouse event on the bar grid's body goes to CnBarBodyCellMouseTool. CanHandle
 * accepts the request only when the executant is a live bar body panel, mouse args exist, the tool
 * args are bar-grid args pointing at a live bar body cell, and a context menu strip is present.
 * Any failing check returns false at once.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.BarBodyCellMouseTools
{
	public class CnBarBodyCellMouseToolBuilder : AgMouseToolBuilder
	{
		/// <summary>
		/// Passed to the base constructor as the type of tool this builder creates.
		/// </summary>
		private static readonly System.Type __TYPE = typeof(CnBarBodyCellMouseTool);
		
		#region Constructors and Destructors

		public CnBarBodyCellMouseToolBuilder() : base(__TYPE)
		{
			InitializeInstance();
		}
		
		~CnBarBodyCellMouseToolBuilder()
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

			// The context menu strip is the deciding condition: a valid cell without one is not
			// handled.
			if (CgInstanceUtil.IsAlived(barGridMouseToolArgs.ContextMenuStrip))
			{
				return true;
			}

			return false;
		}

		#endregion
	}
}
