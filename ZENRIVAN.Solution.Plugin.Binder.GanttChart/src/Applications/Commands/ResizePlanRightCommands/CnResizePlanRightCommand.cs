/*
 * Handles dragging a plan's right edge. The pressed and released columns give a column delta, the
 * plans returned as linked from the plan are shifted by that delta, and the plan's end date
 * changes by the same amount. RunExecutionCore snapshots Current first and records the new
 * snapshot only when Resize succeeds; otherwise the command is canceled. Undo and redo replace
 * Current with a clone of the stored snapshot and redraw the bar body.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanRightMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using System.Collections.Generic;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanRightCommands
{
	/// <summary>
	/// 右側計画幅変更コマンドクラスです。
	/// </summary>
	public class CnResizePlanRightCommand : AcCommand
	{
		/// <summary>
		/// {0} receives the 1-based number of the pressed row; row index 2 gives "No.3".
		/// </summary>
		private const string _FORMAT_UNDOREDO = "\"No.{0}\" 計画幅変更";

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		public CnResizePlanRightCommand()
		{
			InitializeInstance();
		}

		/// <summary>
		/// インスタンスを消滅します。
		/// </summary>
		~CnResizePlanRightCommand()
		{
			Dispose(false);
		}

		/// <summary>
		/// ホストオブジェクトのコア動作を破棄します。
		/// </summary>
		/// <param name="disposing">the dispose flag</param>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		private InGanttChart Executant
		{
			get
			{
				return (InGanttChart)CommandRequest.Executant;
			}
		}

		private InBarGrid BarGrid
		{
			get
			{
				return Executant.BarGrid;
			}
		}

		private System.Windows.Forms.Form ExecutantOwnerForm
		{
			get
			{
				return ((IgDisposableForm)Executant.OwnerMdiChildForm).AsForm;
			}
		}

		private InGanttChartDocument Document
		{
			get
			{
				IgCommandDocumentArgs documentArgs = (IgCommandDocumentArgs)CommandRequest.CommandArgs;
				return (InGanttChartDocument)documentArgs.Document;
			}
		}

		private InCurrent Current
		{
			get
			{
				return Document.Current;
			}
		}

		private InResizePlanRightStored Stored
		{
			get
			{
				return (InResizePlanRightStored)UndoRedoStored;
			}
		}

		private InResizePlanRightMouseTool MouseTool
		{
			get
			{
				IgCommandMouseToolArgs mouseToolArgs = (IgCommandMouseToolArgs)CommandRequest.CommandArgs;
				return (InResizePlanRightMouseTool)mouseToolArgs.MouseTool;
			}
		}

		/// <summary>
		/// 実行処理を実行します。
		/// </summary>
		protected override void RunExecutionCore()
		{
			int rowNo = MouseTool.DownCell.OwnerRow.Index + 1;

			// The snapshot is taken before Resize, so undo restores the state from before the
			// linked plans moved.
			StoreByOld();
			UndoRedoText = string.Format(_FORMAT_UNDOREDO, rowNo);

			bool executed = Resize();

			// Only a successful resize records the new snapshot; otherwise the command is marked
			// Canceled.
			if (executed == true)
			{
				StoreByNew();
			}
			else
			{
				CommandResult = EgCommandResult.Canceled;
			}
		}

		/// <summary>
		/// Undo 時のコア処理を実行します。
		/// </summary>
		protected override void RunUndoCore()
		{
			Document.ReplaceCurrent(Stored.OldCurrent.Clone(Document));
			BarGrid.BodyPanel.Redraw();
		}

		/// <summary>
		/// Redo 時のコア処理を実行します。
		/// </summary>
		protected override void RunRedoCore()
		{
			Document.ReplaceCurrent(Stored.NewCurrent.Clone(Document));
			BarGrid.BodyPanel.Redraw();
		}

		private void InitializeInstance()
		{
			this.UseWaitCursor = false;
			this.CanUndoRedo = true;
			this.UndoRedoStored = new CnResizePlanRightStored();
		}

		private void TerminateInstance()
		{
		}

		private bool Resize()
		{
			InBarBodyCell downCell = MouseTool.DownCell;
			InBarBodyCell upCell = MouseTool.UpCell;
			InPlan downPlan = MouseTool.DownPlan;
			int startColumnIndex = downPlan.StartDateCell.OwnerColumn.Index;
			int downColumnIndex = downCell.OwnerColumn.Index;
			int upColumnIndex = upCell.OwnerColumn.Index;
			// The delta is the released column minus the pressed column. A press at column 9 and a
			// release at column 12 give 3; a release at column 7 gives -2.
			int deltaColumnIndex = (upColumnIndex - downColumnIndex);
			bool executed = false;

			// Nothing changes and the command is canceled when the release falls left of the
			// plan's start column (start at 5, release at 4) or on the pressed column (delta 0).
			if (upColumnIndex >= startColumnIndex && deltaColumnIndex != 0)
			{
				// The plans returned for the pressed plan move together with its right edge. The
				// sign of the delta picks the check that decides whether the resize may go ahead:
				// the left-move check for a negative delta, the right-move check otherwise.
				List<InPlan> plans = Current.GetDestinationLinkedPlansOnlyDestination(downPlan);

				if (deltaColumnIndex < 0)
				{
					executed = this.Current.CanMoveLeftPlans(plans, deltaColumnIndex);
				}
				else
				{
					executed = this.Current.CanMoveRightPlans(plans, deltaColumnIndex);
				}

				if (executed == true)
				{
					// The order is: the linked plans are moved, then the end date is changed, then
					// parent groups are recalculated for the resized plan's task and for each
					// moved plan's task.
					Current.MovePlans(plans, deltaColumnIndex);
					Resize(deltaColumnIndex);
					int rowIndex = downPlan.OwnerBar.OwnerTask.Index;
					Current.CalculateParentGroups(rowIndex);

					foreach (InPlan otherPlan in plans)
					{
						rowIndex = otherPlan.OwnerBar.OwnerTask.Index;
						Current.CalculateParentGroups(rowIndex);
					}
				}

				// The list is cleared once the delta passes the first check, whether or not the
				// move happened.
				plans.Clear();
			}

			return executed;
		}

		private void Resize(int delta)
		{
			InPlan downPlan = MouseTool.DownPlan;
			EnDisplayMode displayMode = Document.Appearance.DisplayMode;

			// Only Day mode changes the end date, by delta days; a column delta of 3 adds three
			// days. In any other display mode the linked plans still move, but the end date stays
			// as it is.
			switch (displayMode)
			{
				case EnDisplayMode.Day:
				{
					downPlan.EndDate = downPlan.EndDate.AddDays(delta);
					break;
				}
			}
		}

		private void StoreByOld()
		{
			Stored.OldCurrent = Document.Current.Clone(Document);
		}

		private void StoreByNew()
		{
			Stored.NewCurrent = Document.Current.Clone(Document);
		}
	}
}
