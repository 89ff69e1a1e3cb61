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
				IgCommandArgs e = CommandRequest.CommandArgs;
				IgCommandDocumentArgs h = (IgCommandDocumentArgs)e;
				return (InGanttChartDocument)h.Document;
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
				IgCommandArgs e = CommandRequest.CommandArgs;
				IgCommandMouseToolArgs h = (IgCommandMouseToolArgs)e;
				return (InResizePlanRightMouseTool)h.MouseTool;
			}
		}

		/// <summary>
		/// 実行処理を実行します。
		/// </summary>
		protected override void RunExecutionCore()
		{
			// One-based row number for the undo/redo label.
			int e = MouseTool.DownCell.OwnerRow.Index + 1;

			StoreByOld();
			UndoRedoText = string.Format(_FORMAT_UNDOREDO, e);

			bool h = Resize();

			if (h == true)
			{
				StoreByNew();
			}
			else
			{
				// A zero-width drag, a drag left of the bar start, or a blocked move leaves the
				// document unchanged and the command canceled.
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
			InBarBodyCell e = MouseTool.DownCell;
			InBarBodyCell h = MouseTool.UpCell;
			InPlan i = MouseTool.DownPlan;
			int j = i.StartDateCell.OwnerColumn.Index;
			int k = e.OwnerColumn.Index;
			int l = h.OwnerColumn.Index;
			int m = (l - k);
			bool n = false;

			// The end may not be dragged before the bar's start column. A zero delta is treated as
			// no edit.
			if (l >= j && m != 0)
			{
				// Only downstream bars move. A negative delta pulls them left, a positive one
				// pushes them right, and each direction is checked on its own.
				List<InPlan> o = Current.GetDestinationLinkedPlansOnlyDestination(i);

				if (m < 0)
				{
					n = this.Current.CanMoveLeftPlans(o, m);
				}
				else
				{
					n = this.Current.CanMoveRightPlans(o, m);
				}

				if (n == true)
				{
					// Downstream bars move before the end date changes, and the same delta is used
					// for both.
					Current.MovePlans(o, m);
					Resize(m);
					int p = i.OwnerBar.OwnerTask.Index;
					// Parent groups are recomputed for the resized task and for each moved task.
					Current.CalculateParentGroups(p);

					foreach (InPlan q in o)
					{
						p = q.OwnerBar.OwnerTask.Index;
						Current.CalculateParentGroups(p);
					}
				}

				o.Clear();
			}

			return n;
		}

		private void Resize(int delta)
		{
			InPlan e = MouseTool.DownPlan;
			EnDisplayMode h = Document.Appearance.DisplayMode;

			// The end date changes only in Day mode. In any other display mode the downstream bars
			// still move but the end date stays as it was.
			switch (h)
			{
				case EnDisplayMode.Day:
				{
					e.EndDate = e.EndDate.AddDays(delta);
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
