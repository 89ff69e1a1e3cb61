/*
 * Removes the direct links of the active task on the Gantt chart as an undoable command.
 * RunExecutionCore reads the active task index from the chart and snapshots the document's current
 * element into the CnRemoveLinkStored created at construction. It then asks the current element to
 * remove that task's direct links; if any were removed, it redraws the bar grid and snapshots the
 * result, and otherwise it marks the command canceled. RunUndoCore and RunRedoCore hand the
 * document a Clone of the old or new snapshot and redraw. Every private property is derived from
 * the command request, whose executant is cast to InWbsBodyPanel and whose arguments are cast to a
 * document-carrying type.
 */
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveLinkCommands
{
	///================================================================================================================
	/// <summary>
	///		リンク削除コマンドクラス機能を提供します。
	/// </summary>
	/// ===============================================================================================================
	public class CnRemoveLinkCommand	: AcCommand
	{
		///============================================================================================================
		#region 定数

		///----------------------------------------------------------------------
		/// <summary>
		///		取消リドゥ表示文字列書式
		/// </summary>
		///----------------------------------------------------------------------
		private const string	_FORMAT_UNDOREDO = "\"No.{0}\" リンク削除";

		#endregion


		///============================================================================================================
		///		インスタンスを初期化します。
		///============================================================================================================
		public CnRemoveLinkCommand()
		{
			// The undo/redo flags and the store are set here, so Stored has a CnRemoveLinkStored
			// to write to before any execution reads it.
			InitializeInstance();
		}


		///============================================================================================================
		///		クローズ
		///============================================================================================================
		~CnRemoveLinkCommand()
		{
			// リソースの解放
			this.Dispose( false );
		}


		///============================================================================================================
		/// <summary>
		///		リソースを解放する
		/// </summary>
		///<param name="disposing">
		///		リソースを解放する場合はtrue、解放しない場合はfalse
		///</param>
		///============================================================================================================
		protected override void DisposeCore( bool disposing )
		{
			// The finalizer calls Dispose(false), so TerminateInstance runs only on an explicit
			// dispose; base.DisposeCore is called either way.
			if( disposing )
			{
				TerminateInstance();
			}

			// 解放済みに設定
			base.DisposeCore( disposing );
		}


		#region プロパティ

		///============================================================================================================
		/// <summary>
		///		実行体
		/// </summary>
		///<value>
		///		実行体
		///</value>
		///============================================================================================================
		private InWbsBodyPanel Executant
		{
			get
			{
				// This is an unchecked cast, so an executant of another type throws
				// InvalidCastException here. CnRemoveLinkCommandBuilder, which is built with this
				// command's type, rejects such executants in CanHandle.
				return ( InWbsBodyPanel )this.CommandRequest.Executant;
			}
		}

		///============================================================================================================
		/// <summary>
		///		ガントチャート
		/// </summary>
		///<value>
		///		ガントチャート
		///</value>
		///============================================================================================================
		private InGanttChart GanttChart
		{
			get
			{
				// Goes from the WBS body panel to its owning grid and on to the chart that owns
				// that grid. WbsGrid, BarGrid and ExecutantOwnerForm all pass through this chain,
				// so every access repeats these casts.
				return ( ( InWbsGrid )( this.Executant.OwnerGrid ) ).OwnerGanttChart;
			}
		}


		///============================================================================================================
		/// <summary>
		///		WBSグリッド
		/// </summary>
		///<value>
		///		WBSグリッド
		///</value>
		///============================================================================================================
		private InWbsGrid WbsGrid
		{
			get
			{
				// Reaches the WBS grid through the chart, not directly from the executant panel's
				// OwnerGrid.
				return this.GanttChart.WbsGrid;
			}
		}

		///============================================================================================================
		/// <summary>
		///		ガントチャートグリッド
		/// </summary>
		///<value>
		///		ガントチャートグリッド
		///</value>
		///============================================================================================================
		private InBarGrid BarGrid
		{
			get
			{
				// The bar grid's body panel is the one redrawn after execute, undo and redo,
				// because that is where links are drawn.
				return this.GanttChart.BarGrid;
			}
		}


		///============================================================================================================
		/// <summary>
		///		実行フォーム
		/// </summary>
		///<value>
		///		実行フォーム
		///</value>
		///============================================================================================================
		private Form ExecutantOwnerForm
		{
			get
			{
				// Assumes the chart object also implements IcFileItemMdiChildUserControl; the form
				// returned belongs to that control's MDI child form.
				return ( ( IcFileItemMdiChildUserControl )this.GanttChart ).OwnerMdiChildForm.AsForm;
			}
		}


		///============================================================================================================
		/// <summary>
		///		ドキュメント
		/// </summary>
		///<value>
		///		ドキュメント
		///</value>
		///============================================================================================================
		private InGanttChartDocument Document
		{
			get
			{
				IgCommandArgs				commandArgs = this.CommandRequest.CommandArgs;
				// Both casts are direct. The builder's CanHandle requires IgCommandDocumentArgs
				// holding exactly one document, and that document must be a live
				// InGanttChartDocument.
				IgCommandDocumentArgs		documentArgs = (IgCommandDocumentArgs)commandArgs;

				return ( ( InGanttChartDocument )documentArgs.Document );
			}
		}


		///============================================================================================================
		/// <summary>
		///		カレント要素
		/// </summary>
		///<value>
		///		カレント要素
		///</value>
		///============================================================================================================
		private InCurrent Current
		{
			get
			{
				// Current is read from the document on every access rather than cached, so
				// StoreByOld and StoreByNew each see the element the document holds at that
				// moment.
				return this.Document.Current;
			}
		}


		///============================================================================================================
		/// <summary>
		///		格納情報
		/// </summary>
		///<value>
		///		格納情報
		///</value>
		///============================================================================================================
		private InRemoveLinkStored Stored
		{
			get
			{
				// UndoRedoStored is assigned a CnRemoveLinkStored in InitializeInstance, which is
				// what makes this cast match.
				return ( InRemoveLinkStored )( this.UndoRedoStored );
			}
		}

		#endregion


		#region protected メソッド

		///============================================================================================================
		/// <summary>
		///		コマンドの本体処理を実行します。
		/// </summary>
		///============================================================================================================
		protected override void RunExecutionCore()
		{
			// リンク削除済みかどうか
			bool	removed	= false;

			// With no active task, nothing is snapshotted and removed stays false, so the command
			// ends canceled. With an active task, the undo/redo label shows the index plus one, so
			// task index 4 is labelled No.5. If RemoveDirectLinks returns false, the redraw and
			// the new snapshot are skipped and the result is also Canceled.
			if( this.GanttChart.IsExistsActiveTask )
			{
				// アクティブなタスクIndexを取得
				int		taskIndex	= this.GanttChart.ActiveTaskIndex;

				// リドゥ格納可能
				StoreByOld();

				// 取消リドゥ表示文字列
				this.UndoRedoText = string.Format( _FORMAT_UNDOREDO,
													taskIndex + 1
													);

				// リンク削除
				removed = this.Current.RemoveDirectLinks( taskIndex );
			}

			// リンク削除された場合
			if( removed )
			{
				// グリッドを再描画
				this.BarGrid.BodyPanel.Redraw();

				// リドゥ格納可能
				StoreByNew();
			}
			else
			{
				// コマンド結果にキャンセル設定
				this.CommandResult = EgCommandResult.Canceled;
			}

		}


		///============================================================================================================
		/// <summary>
		///		コマンドの本体処理を取り消す。
		/// </summary>
		///============================================================================================================
		protected override void RunUndoCore()
		{
			// ドキュメントに古いカレント要素を複製して格納
			this.Document.ReplaceCurrent( this.Stored.OldCurrent.Clone( this.Document ) );

			// グリッドを再描画
			this.BarGrid.BodyPanel.Redraw();
		}


		///============================================================================================================
		/// <summary>
		///		コマンドの本体処理をやり直す。
		/// </summary>
		///============================================================================================================
		protected override void RunRedoCore()
		{
			// ドキュメントに新しいカレント要素を複製して格納
			this.Document.ReplaceCurrent( this.Stored.NewCurrent.Clone( this.Document ) );

			// グリッドを再描画
			this.BarGrid.BodyPanel.Redraw();
		}

		#endregion


		#region private メソッド

		///============================================================================================================
		/// <summary>
		///		インスタンスを初期化します。
		/// </summary>
		///============================================================================================================
		private void InitializeInstance()
		{
			// No wait cursor is shown while the command runs, and the command is marked as
			// undoable.
			this.UseWaitCursor	= false;
			this.CanUndoRedo	= true;
			// The store is created here, before any execution, so StoreByOld, StoreByNew and both
			// undo paths have somewhere to read and write.
			this.UndoRedoStored	= new CnRemoveLinkStored();
		}


		///============================================================================================================
		/// <summary>
		///		インスタンスを終了化します。
		/// </summary>
		///============================================================================================================
		private void TerminateInstance()
		{
		}


		///============================================================================================================
		/// <summary>
		///		格納庫に古いカレント要素を格納する。
		/// </summary>
		///============================================================================================================
		private void StoreByOld()
		{
			// This is called before RemoveDirectLinks, so OldCurrent holds the element as it was
			// before removal. RunUndoCore gives the document a Clone of this snapshot, not the
			// snapshot object itself.
			this.Stored.OldCurrent = this.Current.Clone( this.Document );
		}


		///============================================================================================================
		/// <summary>
		///		格納庫に新しいカレント要素を格納する。
		/// </summary>
		///============================================================================================================
		private void StoreByNew()
		{
			// This is called only after a removal that returned true, so NewCurrent holds the
			// element without the links. RunRedoCore gives the document a Clone of it.
			this.Stored.NewCurrent = this.Current.Clone( this.Document );
		}

		#endregion

	}
}
