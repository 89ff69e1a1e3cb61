/*
 * Undoable command that toggles the gantt chart's active task between milestone and normal. The
 * executant is a WBS body panel. Its owning grid yields the gantt chart and the bar grid, while
 * the command's document arguments yield the document and its Current state. RunExecutionCore
 * stores an Old clone of Current before the change, and a New clone after the change and the
 * redraw. Undo and redo replace the document's Current with a fresh clone of the matching
 * snapshot, then redraw the bar body panel. The snapshot holder is created in InitializeInstance,
 * so Stored relies on the constructor having run.
 */
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MilestoneCommands {
	// マイルストーンコマンド
	public class CnMilestoneCommand : AcCommand {
		// 書式(元に戻す／やり直し)
		private const string _FORMAT_UNDOREDO = "\"No.{0}\" マイルストーン";

		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		public CnMilestoneCommand() {
			// インスタンスメンバを初期化します
			InitializeInstance();
		}
		// デストラクタ
		~CnMilestoneCommand() {
			// クラスデストラクタに破棄処理を依頼します
			base.Dispose( false );
		}

		// 破棄処理
		protected override void DisposeCore( bool disposing ) {
			if ( disposing ) {
				// インスタンスメンバを終了させます
				TerminateInstance();
			}

			// 基本クラスを破棄します
			base.DisposeCore( disposing );
		}

		//-----------------------------------------------------------------------------------
		// 正常系処理
		//-----------------------------------------------------------------------------------

		// 実行対象
		private InWbsBodyPanel Executant {
			// This is a hard cast. A request whose executant is not an InWbsBodyPanel throws
			// InvalidCastException on first use instead of being skipped.
			get {
				return ( InWbsBodyPanel ) this.CommandRequest.Executant;
			}
		}
		// ｶﾞﾝﾄﾁｬｰﾄ用I/F
		private InGanttChart GanttChart {
			get {
				return ( ( InWbsGrid ) this.Executant.OwnerGrid ).OwnerGanttChart;
			}
		}
		// ｶﾞﾝﾄﾁｬｰﾄ用I/FのWGC/WGC-Ex-Cを継承したWBSのＧＣ
		private InWbsGrid WbsGrid {
			get {
				return this.GanttChart.WbsGrid;
			}
		}
		// ｶﾞﾝﾄﾁｬｰﾄ用I/FのWGC/WGC-Ex-Cを継承したBARのＧＣ
		private InBarGrid BarGrid {
			get {
				return this.GanttChart.BarGrid;
			}
		}
		// 親ﾌｫｰﾑ用I/F
		private System.Windows.Forms.Form ExecutantOwnerForm {
			get {
				// The gantt chart must also implement IcFileItemMdiChildUserControl, or this cast
				// throws.
				return ( ( IcFileItemMdiChildUserControl ) this.GanttChart ).OwnerMdiChildForm.AsForm;
			}
		}
		// 文書
		private InGanttChartDocument Document {
			get {
				// The command arguments must be IgCommandDocumentArgs carrying an
				// InGanttChartDocument. The document is re-derived from the request on every read.
				return ( InGanttChartDocument ) ( ( IgCommandDocumentArgs ) this.CommandRequest.CommandArgs ).Document;
			}
		}
		// 現在用I/F
		private InCurrent Current {
			get {
				return this.Document.Current;
			}
		}
		// 状態データ用I/F
		private InMilestoneStored Stored {
			get {
				// This casts the base's snapshot holder, which InitializeInstance sets to a
				// CnMilestoneStored.
				return ( InMilestoneStored ) this.UndoRedoStored;
			}
		}

		// 実行
		protected override void RunExecutionCore() {
			// The flag stays false when milestones are disabled, which sends control to the
			// Canceled branch below.
			bool executable = false;

			// When milestones are not enabled, nothing is stored or changed and the command
			// reports Canceled. The undo text numbers tasks from one: ActiveTaskIndex 4 gives
			// "No.5".
			if ( this.GanttChart.IsEnabledMilestone ) {
				// 作業項番を退避する
				int index = this.GanttChart.ActiveTaskIndex;
				// 元に戻す／やり直し用I/Fを記録する
				this.StoreByOld();
				// 元に戻す／やり直し用文字列を設定する
				this.UndoRedoText = string.Format( _FORMAT_UNDOREDO, ( index + 1 ) );

				// The chart's IsMilestone decides the direction. A milestone task reverts to
				// normal. A normal task becomes a milestone, and only in that direction is
				// CalculateParentGroups called for the same index.
				if ( this.GanttChart.IsMilestone ) {
					this.Current.ChangeNormal( index );
				} else {
					this.Current.ChangeMilestone( index );
					this.Current.CalculateParentGroups( index );
				}

				executable = true;
			}

			// StoreByNew runs only on this path and only after the redraw. A canceled run
			// therefore records an Old snapshot at most and no New one.
			if ( executable ) {
				// 再描画する。
				this.BarGrid.BodyPanel.Redraw();

				// 元に戻す／やり直し用I/Fを記録する
				this.StoreByNew();
			} else {
				this.CommandResult = EgCommandResult.Canceled;
			}
		}

		// 元に戻す
		protected override void RunUndoCore() {
			// 現在用I/Fの複製を文書に入れ替える
			this.Document.ReplaceCurrent( this.Stored.OldCurrent.Clone( this.Document ) );

			// 再描画する
			this.BarGrid.BodyPanel.Redraw();
		}
		// やり直し
		protected override void RunRedoCore() {
			// 現在用I/Fの複製を文書に入れ替える
			this.Document.ReplaceCurrent( this.Stored.NewCurrent.Clone( this.Document ) );

			// 再描画する
			this.BarGrid.BodyPanel.Redraw();
		}

		//-----------------------------------------------------------------------------------
		// インスタンス処理
		//-----------------------------------------------------------------------------------

		// インスタンスメンバを初期化します
		private void InitializeInstance() {
			// 砂時計カーソルは使用していません
			this.UseWaitCursor = false;

			// 元に戻す／やり直しをしています。
			this.CanUndoRedo = true;
			// Each command instance owns its own snapshot holder, so its undo and redo act on the
			// states recorded by its own execution.
			this.UndoRedoStored = new CnMilestoneStored();
		}
		// インスタンスメンバを終了させます
		private void TerminateInstance() {
		}

		//-----------------------------------------------------------------------------------
		// 状態データ処理
		//-----------------------------------------------------------------------------------

		// 初期状態を記憶する
		private void StoreByOld() {
			// This must run before Current is changed. Otherwise Undo would restore the
			// already-toggled state.
			this.Stored.OldCurrent = this.Current.Clone( this.Document );
		}
		// 変更された状態を記憶する
		private void StoreByNew() {
			// This is taken after the toggle, so Redo brings back the changed state.
			this.Stored.NewCurrent = this.Current.Clone( this.Document );
		}
	}
}
