/*
 * Creates a dependency link from the plan where the mouse was pressed to the plan where it was
 * released, with undo and redo. RunExecutionCore snapshots Current, then Link refuses the pair if
 * both are the same plan or are already connected. If the released plan starts no later than the
 * pressed plan ends, Link shifts it and the plans returned for it to the right, then adds the
 * link. Undo and redo swap whole Current snapshots rather than reversing single edits, so they
 * also restore the moves and the parent-group recalculations.
 */
using System.Collections.Generic;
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
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.AddLinkMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddLinkCommands
{
    /// <summary>
    /// リンク追加コマンドクラスです。
    /// </summary>
	public class CnAddLinkCommand : AcCommand
	{
		/// <summary>
		/// {0} and {1} receive the 1-based row numbers of the press row and the release row.
		/// </summary>
		private const string _FORMAT_UNDOREDO = "\"No.{0} → No.{1}\" リンク追加";

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		public CnAddLinkCommand()
		{
			InitializeInstance();
		}

		/// <summary>
		/// インスタンスを消滅します。
		/// </summary>
		~CnAddLinkCommand()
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

		private InAddLinkStored Stored
		{
			get
			{
				return (InAddLinkStored)UndoRedoStored;
			}
		}

		private InAddLinkMouseTool MouseTool
		{
			get
			{
				IgCommandMouseToolArgs mouseToolArgs = (IgCommandMouseToolArgs)CommandRequest.CommandArgs;
				return (InAddLinkMouseTool)mouseToolArgs.MouseTool;
			}
		}

		private bool CanLink
		{
			get
			{
				// A link is allowed only when press and release hit different plans and
				// IsExistsLink finds no existing connection between them.
				return (IsEqualsPlan == false) && (IsExistsLink == false);
			}
		}

		private bool IsEqualsPlan
		{
			get
			{
				InPlan downPlan = MouseTool.DownPlan;
				InPlan upPlan = MouseTool.UpPlan;
				return downPlan.Equals(upPlan);
			}
		}

		private bool IsExistsLink
		{
			get
			{
				InPlan downPlan = MouseTool.DownPlan;
				InPlan upPlan = MouseTool.UpPlan;

				// First check: the pressed plan already has a link whose destination is the
				// released plan.
				foreach (InLink link in downPlan.Links)
				{
					if (link.DestinationPlan.Equals(upPlan))
					{
						return true;
					}
				}

				// Second check: the link is refused when the pressed plan is among the plans this
				// call returns for the released plan. The released plan is added to that list so
				// the check also catches a pressed plan that equals it.
				List<InPlan> destinationPlans = Current.GetDestinationLinkedPlansOnlyDestination(upPlan);
				destinationPlans.Add(upPlan);

				foreach (InPlan destinationPlan in destinationPlans)
				{
					if (destinationPlan.Equals(downPlan))
					{
						return true;
					}
				}

				destinationPlans.Clear();
				return false;
			}
		}

		private bool IsNeedMove
		{
			get
			{
				InPlan downPlan = MouseTool.DownPlan;
				InPlan upPlan = MouseTool.UpPlan;
				// A move is needed when the released plan starts on or before the pressed plan's
				// end date, including when it starts on the same day the pressed plan ends.
				return (upPlan.StartDate <= downPlan.EndDate);
			}
		}

		private bool CanMove
		{
			get
			{
				InPlan downPlan = MouseTool.DownPlan;
				InPlan upPlan = MouseTool.UpPlan;
				int endColumnIndex = downPlan.EndDateCell.OwnerColumn.Index;
				int startColumnIndex = upPlan.StartDateCell.OwnerColumn.Index;
				// This is the shift that puts the released plan's start in the column right after
				// the pressed plan's end. If the end is at column 10 and the start is at column 8,
				// the shift is 10 - 8 + 1 = 3, so the start lands in column 11.
				int delta = (endColumnIndex - startColumnIndex) + 1;
				return this.Current.CanMoveRightPlans(MovementPlans, delta);
			}
		}

		private List<InPlan> MovementPlans
		{
			get
			{
				InPlan downPlan = MouseTool.DownPlan;
				InPlan upPlan = MouseTool.UpPlan;
				// These are the plans shifted along with the released plan. The pressed plan is
				// removed so it stays where it is, and the released plan is added. Each read of
				// this property calls GetDestinationLinkedPlans again.
				List<InPlan> plans = Current.GetDestinationLinkedPlans(upPlan);

				if (plans.Contains(downPlan))
				{
					plans.Remove(downPlan);
				}

				plans.Add(upPlan);
				return plans;
			}
		}

		/// <summary>
		/// 実行処理を実行します。
		/// </summary>
		protected override void RunExecutionCore()
		{
			int downRowIndex = MouseTool.DownCell.OwnerRow.Index;
			int upRowIndex = MouseTool.UpCell.OwnerRow.Index;

			// The snapshot is taken before Link, so undo returns to the state before the move and
			// before the link.
			StoreByOld();
			UndoRedoText = string.Format(_FORMAT_UNDOREDO, (downRowIndex + 1), (upRowIndex + 1));

			bool linked = Link();

			// Only a successful link records the new snapshot; otherwise the command is marked
			// Canceled.
			if (linked == true)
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
			// A clone of the stored snapshot is passed, so the stored snapshot itself is never
			// handed to the document and can be reused by later undo and redo. The body panel is
			// then redrawn to show the restored bars.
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
			// The stored object holds the old and new Current snapshots that undo and redo replace
			// Current with.
			this.UndoRedoStored = new CnAddLinkStored();
		}

		private void TerminateInstance()
		{
		}

		private bool Link()
		{
			InPlan downPlan = MouseTool.DownPlan;
			InPlan upPlan = MouseTool.UpPlan;
			bool linked = false;

			// Link returns false when the pair is refused or when the required move is not
			// allowed, and RunExecutionCore then cancels the command.
			if (CanLink == true)
			{
				if (IsNeedMove == true)
				{
					if (CanMove == true)
					{
						int endColumnIndex = downPlan.EndDateCell.OwnerColumn.Index;
						int startColumnIndex = upPlan.StartDateCell.OwnerColumn.Index;
						int delta = (endColumnIndex - startColumnIndex) + 1;
						List<InPlan> plans = MovementPlans;
						// The plans are moved before the link is added. Afterwards, the parent
						// groups of each moved plan's task are recalculated.
						Current.MovePlans(plans, delta);
						linked = AddLink();

						foreach (InPlan plan in plans)
						{
							int taskIndex = plan.OwnerBar.OwnerTask.Index;
							Current.CalculateParentGroups(taskIndex);
						}

						plans.Clear();
						plans = null;
					}
				}
				else
				{
					linked = AddLink();
				}
			}

			return linked;
		}

		private bool AddLink()
		{
			InPlan downPlan = MouseTool.DownPlan;
			InPlan upPlan = MouseTool.UpPlan;
			// The new link on the pressed plan points at the released plan through the released
			// plan's task index. AddLink always returns true.
			InLink link = downPlan.AddLink();
			link.TaskIndex = upPlan.OwnerBar.OwnerTask.Index;
			return true;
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
