/*
 * Shifts the planned start and end of every task by the same number of days, as an undoable
 * command issued from the WBS body panel. RunExecutionCore first scans all tasks for the earliest
 * plan start and the latest plan end. It turns their distance from the display range into left and
 * right limits and hands these to a dialog that returns the shift. A nonzero shift is recorded
 * with snapshots of Current taken before and after, and the plan dates themselves change only in
 * Day display mode. Undo and redo replace the document's Current with a clone of the matching
 * snapshot and redraw the bar body panel.
 */
#region Using..

using System;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

#endregion

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MoveAllPlanCommands
{
	public class CnMoveAllPlanCommand : AcCommand
	{
		#region 定数

		/// <summary>
		/// {0} is the sign and {1} the shift; for example, 3 gives +3 and -2 gives -2, since a
		/// negative number already prints its own minus.
		/// </summary>
		private const string _FORMAT_UNDOREDO = "\"{0}{1}\" 全計画移動";

		#endregion

		#region コンストラクター / デストラクター

		public CnMoveAllPlanCommand()
		{
			InitializeInstance();
		}

		~CnMoveAllPlanCommand()
		{
			Dispose(false);
		}

		#endregion

		#region 実装 (Dispose)

		/// <summary>
		/// リソースを開放する処理を実装します。
		/// </summary>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion

		#region プロパティ

		private InWbsBodyPanel Executant
		{
			get { return (InWbsBodyPanel)(this.CommandRequest.Executant); }
		}

		private InGanttChart GanttChart
		{
			get { return ((InWbsGrid)this.Executant.OwnerGrid).OwnerGanttChart; }
		}

		private InWbsGrid WbsGrid
		{
			get { return (InWbsGrid)(this.GanttChart.WbsGrid); }
		}

		private InBarGrid BarGrid
		{
			get { return (InBarGrid)(this.GanttChart.BarGrid); }
		}

		private Form ExecutantOwnerForm
		{
			get
			{
				return (((InGanttChart)this.GanttChart).OwnerMdiChildForm as IcMdiChildForm).AsForm;
			}
		}

		private InGanttChartDocument Document
		{
			get
			{
				IgCommandArgs commandArgs = this.CommandRequest.CommandArgs;
				IgCommandDocumentArgs documentEventArgs = commandArgs as IgCommandDocumentArgs;

				InGanttChartDocument document = (InGanttChartDocument)documentEventArgs.Document;

				return document;
			}
		}

		private InCurrent Current
		{
			get { return (this.Document.Current); }
		}

		/// <summary>
		/// 保存情報（Undo-Redo使用）を取得／取り出しします。
		/// </summary>
		private InMoveAllPlanStored Stored
		{
			get { return ((InMoveAllPlanStored)this.UndoRedoStored); }
		}

		#endregion

		#region 実装 (AcCommand)

		/// <summary>
		/// コマンドの実行を実現する処理を実装します。
		/// </summary>
		protected override void RunExecutionCore()
		{
			// The scan starts from the opposite extremes so that real plan dates replace these
			// values.
			DateTime maxEndDate = DateTime.MinValue;
			DateTime minStartDate = DateTime.MaxValue;

			foreach (InTask task in this.Current.Tasks)
			{
				InPlan plan = task.Bar.Plan;
				
				DateTime startDate = plan.StartDate;
				if (startDate < minStartDate)
				{
					minStartDate = startDate;
				}

				DateTime endDate = task.Bar.Plan.EndDate;
				if (endDate > maxEndDate)
				{
					maxEndDate = endDate;
				}
			}
			
			InAppearance appearance = this.Document.Appearance;

			// 📝 左に移動可能日数
			int maxLeftDelta = 0;
			int maxRightDelta = 0;

			// The limits are computed only in Day mode; in any other mode both stay 0.
			if (appearance.DisplayMode == EnDisplayMode.Day)
			{
				// This is the display start minus the earliest plan start, in whole days. If the
				// display starts 5 days before the earliest plan, the result is -5, the shift that
				// moves the earliest start onto the display start. TimeSpan.Days drops any partial
				// day.
				TimeSpan durationSpan = appearance.StartDate.Subtract(minStartDate);
				maxLeftDelta = durationSpan.Days;

				// This is the display end minus the latest plan end. If the display ends 10 days
				// after the latest plan, the result is 10, the shift that moves the latest end
				// onto the display end.
				durationSpan = appearance.EndDate.Subtract(maxEndDate);
				maxRightDelta = durationSpan.Days;
			}

			bool isExecute = false;
			int delta = 0;

			using (InMoveAllPlanForm form = new CnMoveAllPlanForm())
			{
				form.MaxLeftDelta = maxLeftDelta;
				form.MaxRightDelta = maxRightDelta;

				DialogResult dialogResult = ShowDialog(this.ExecutantOwnerForm, form.AsForm);
				if (dialogResult == DialogResult.OK)
				{
					delta = form.Delta;
					// Cancel or a shift of 0 leaves isExecute false, so nothing is stored or
					// changed and the command reports Canceled.
					isExecute = delta != 0;
				}
			}

			// 📝 元データ保存 & 各計画変更
			if (isExecute == true)
			{
				// The snapshot is taken before any plan date moves, so undo brings back the
				// original dates.
				this.StoreByOld();

				// ✨ Undo-Redoテキスト変更
				string signText = delta >= 0 ? "+" : "";
				this.UndoRedoText = String.Format(_FORMAT_UNDOREDO, signText, delta);

				foreach (InTask task in this.Document.Current.Tasks)
				{
					InPlan plan = task.Bar.Plan;

					// Outside Day mode the plan dates are left as they are.
					if (appearance.DisplayMode == EnDisplayMode.Day)
					{
						// Start and end move by the same delta, so every plan keeps its length.
						plan.StartDate = plan.StartDate.AddDays(delta);
						plan.EndDate = plan.EndDate.AddDays(delta);
					}
				}
			}

			// 📝 新データ保存 & 再描画
			if (isExecute == true)
			{
				// This snapshot is taken after every plan has moved and is what redo restores.
				this.StoreByNew();

				Cursor.Current = Cursors.WaitCursor;
				this.BarGrid.BodyPanel.Redraw();
			}
			else
			{
				this.CommandResult = EgCommandResult.Canceled;
			}
		}

		/// <summary>
		/// 元に戻す処理を実装します。
		/// </summary>
		protected override void RunUndoCore()
		{
			// A clone of the stored snapshot is passed to ReplaceCurrent, so the document goes on
			// editing the clone while the snapshot stays available for repeated undo and redo.
			this.Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(this.Document));
			this.BarGrid.BodyPanel.Redraw();
		}

		/// <summary>
		/// やり直し処理を実装します。
		/// </summary>
		protected override void RunRedoCore()
		{
			this.Document.ReplaceCurrent(this.Stored.NewCurrent.Clone(this.Document));
			this.BarGrid.BodyPanel.Redraw();
		}

		#endregion

		#region メソッド / 処理

		/// <summary>
		/// (非公開) インスタンスの初期化を実行します。
		/// </summary>
		private void InitializeInstance()
		{
			this.UseWaitCursor = false;

			this.CanUndoRedo = true;
			this.UndoRedoStored = new CnMoveAllPlanStored();
		}

		/// <summary>
		/// (非公開) インスタンスの終期化を実行します。
		/// </summary>
		private void TerminateInstance()
		{
		}

		// 📝 元データ保存
		private void StoreByOld()
		{
			this.Stored.OldCurrent = this.Current.Clone(this.Document);
		}

		// 📝 新データ保存
		private void StoreByNew()
		{
			this.Stored.NewCurrent = this.Current.Clone(this.Document);
		}

		#endregion
	}
}
