/*
 * Lets the user pick a new progress-rate color for the active task's plan bar through a color
 * dialog, and records the change for undo and redo. RunExecutionCore snapshots the document's
 * current state into the shared stored object, shows the dialog, writes the color and the undo
 * text, redraws the bar body panel and snapshots again. RunUndoCore and RunRedoCore put one of
 * those two snapshots back into the document. The private properties walk from the requesting WBS
 * body panel to its gantt chart, grids, owner form and document, and their casts rely on the
 * request having passed CnChangeProgressRateColorCommandBuilder.CanHandle.
 */
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressRateColorCommands {
	/// <summary>
	/// PmChangeProgressRateColorCommandクラスのクラス実装フィアルです
	/// </summary>
	public class CnChangeProgressRateColorCommand : AcCommand {

		/// <summary>
		/// 実行直後者別保存の書式文字列
		/// </summary>
		private const string
				_FORMAT_UNDOREDO = "\"No.{0}\" 進捗率文字色変更({1}→{2})";


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnChangeProgressRateColorCommand() {
			InitializeInstance();
		}


		/// <summary>
		/// インスタンス解放時のデストラクタ処理
		/// </summary>
		~CnChangeProgressRateColorCommand() {
			Dispose(false);
		}

		#region "OverrideMethod"

		/// <summary>
		/// インスタンス変数が所有するリソースを解放する処理
		/// </summary>
		/// <param name="disposing"></param>
		protected override void DisposeCore(bool disposing) {
			if (disposing) {
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}
		#endregion




		#region プロパティ
		/// <summary>
		/// BGM-WBS欄の取得
		/// </summary>
		private InWbsBodyPanel Executant {
			get { return (InWbsBodyPanel)base.CommandRequest.Executant; }
		}

		/// <summary>
		/// 親ガントチャートの取得
		/// </summary>
		private InGanttChart GanttChart {
			// Reaches the chart through the panel's owning grid, so that grid must be an InWbsGrid
			// or the cast throws.
			get { return ((InWbsGrid)Executant.OwnerGrid).OwnerGanttChart; }
		}

		/// <summary>
		/// WBSグリッドの取得
		/// </summary>
		private InWbsGrid WbsGrid {
			get { return GanttChart.WbsGrid; }
		}

		/// <summary>
		/// バーグリッドの取得
		/// </summary>
		private InBarGrid BarGrid {
			get { return GanttChart.BarGrid; }
		}

		/// <summary>
		/// 実行元オーナーフォームの取得
		/// </summary>
		private Form ExecutantOwnerForm {
			get { return GanttChart.OwnerMdiChildForm.AsForm; }
		}

		/// <summary>
		/// 実行ドキュメントの取得
		/// </summary>
		private InGanttChartDocument Document {
			get {
				// The document comes from the command arguments, not from the panel; the builder
				// has already required exactly one document there.
				IgCommandArgs commandArgs = base.CommandRequest.CommandArgs;
				IgCommandDocumentArgs documentArgs = (IgCommandDocumentArgs)
						commandArgs;
				return (InGanttChartDocument)documentArgs.Document;
			}
		}

		/// <summary>
		/// 実行カレントの取得
		/// </summary>
		private InCurrent Current {
			get { return Document.Current; }
		}

		/// <summary>
		/// 実行元制御情報の取得
		/// </summary>
		private InChangeProgressRateColorStored Stored {
			// Typed view of the object InitializeInstance puts into UndoRedoStored; the cast holds
			// because CnChangeProgressRateColorStored implements InChangeProgressRateColorStored.
			get { return (InChangeProgressRateColorStored)
						base.UndoRedoStored; }
		}
		#endregion

		#region "OverrideMethod"

		/// <summary>
		/// 実行処理
		/// </summary>
		protected override void RunExecutionCore() {

			// Nothing is touched when no task is active; the command then falls through to the
			// Canceled result below.
			bool isOk = GanttChart.IsExistsActiveTask;
			if (isOk) {
				int activeTaskIndex = GanttChart.ActiveTaskIndex;
				// ActiveTaskIndex is zero based: it indexes Current.Tasks directly and is shown
				// plus one in the undo text.
				InTask task = Current.Tasks[activeTaskIndex];
				InProgress progress = task.Bar.Plan.Progress;

				Color oldColor = progress.RateColor;

				// The before snapshot is taken ahead of the dialog, so it holds the color as it
				// was before the user's choice is written.
				StoreByOld();
				Color newColor = CgDialogUtil.ShowColorDialog(
						ExecutantOwnerForm, oldColor, true);
				// A Color.Empty result from the dialog counts as cancellation: the color is left
				// unchanged and isOk becomes false.
				if (newColor != Color.Empty) {
					progress.RateColor = newColor;

					// Worked example: with the third task active, activeTaskIndex is 2 and the
					// text begins No.3, followed by the old and new colors as CgColorUtil renders
					// them.
					base.UndoRedoText = string.Format(_FORMAT_UNDOREDO,
							activeTaskIndex + 1,
							CgColorUtil.ToString(oldColor),
							CgColorUtil.ToString(newColor));
				}
				else {
					isOk = false;
				}
			}

			if (isOk) {
				BarGrid.BodyPanel.Redraw();

				// Runs after the color is written, so NewCurrent captures the changed state that
				// redo puts back.
				StoreByNew();
			}
			else {
				// Reporting Canceled tells the framework the command did nothing.
				base.CommandResult = EgCommandResult.Canceled;
			}
		}

		/// <summary>
		/// 戻処理
		/// </summary>
		protected override void RunUndoCore() {
			// Hands the document the result of Clone rather than the stored snapshot itself, then
			// redraws the bar body panel as execution does.
			Document.ReplaceCurrent(Stored.OldCurrent.Clone(Document));

			BarGrid.BodyPanel.Redraw();
		}

		/// <summary>
		/// やり直し処理
		/// </summary>
		protected override void RunRedoCore() {
			// Mirror of undo, using the after snapshot taken by StoreByNew.
			Document.ReplaceCurrent(Stored.NewCurrent.Clone(Document));

			BarGrid.BodyPanel.Redraw();
		}
		#endregion

		/// <summary>
		/// インスタンス変数の初期化処理
		/// </summary>
		private void InitializeInstance() {


			base.UseWaitCursor = false;
			// Enables undo and redo, and creates the stored object once per command instance for
			// StoreByOld and StoreByNew to fill.
			base.CanUndoRedo = true;
			base.UndoRedoStored = new
					CnChangeProgressRateColorStored();
		}

		/// <summary>
		/// インスタンス変数の終了処理
		/// </summary>
		private void TerminateInstance() {

		}

		/// <summary>
		/// 実行元情報の設定(旧情報)
		/// </summary>
		private void StoreByOld() {
			Stored.OldCurrent = Current.Clone(Document);
		}

		/// <summary>
		/// 実行元情報の設定(新情報)
		/// </summary>
		private void StoreByNew() {
			Stored.NewCurrent = Current.Clone(Document);
		}
	}
}
