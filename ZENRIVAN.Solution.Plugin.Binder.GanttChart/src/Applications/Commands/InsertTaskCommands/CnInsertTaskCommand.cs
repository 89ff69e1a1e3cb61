/*
 * Inserts a new task row at the active task's position in a Gantt chart and makes the insertion
 * undoable. Execution snapshots the document's current state, inserts a row at the same index in
 * both the WBS grid and the bar grid, and adds a task whose plan starts and ends on the display
 * start date. It then snapshots the state again. Undo removes the row at the stored index from
 * both grids and restores the earlier snapshot; redo reinserts the rows, restores the later
 * snapshot and refreshes that row's indent cell.
 */
using System;

using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.InsertTaskCommands
{
	public class CnInsertTaskCommand : ZENRIVAN.Solution.Common.Framework.Applications.Commands.AcCommand
	{
		#region 定数

		/// <summary>
		/// Undo/redo caption; {0} receives the one-based row number, so an active task index of 4
		/// gives No.5.
		/// </summary>
		private const String _FORMAT_UNDOREDO = "\"No.{0}\" タスク挿入";

		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// コンストラクタ
		/// <summary>
		public CnInsertTaskCommand()
		{
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタ
		/// <summary>
		~CnInsertTaskCommand()
		{
			Dispose( false );
		}

		/// <summary>
		/// オブジェクトの破棄
		/// <summary>
		protected override void DisposeCore( Boolean disposing )
		{
			if( disposing )
			{
				TerminateInstance();
			}

			base.DisposeCore( disposing );
		}

		#endregion

		#region 名前空間プロパティ

		/// <summary>
    /// 実行者
    /// </summary>
    private InWbsBodyPanel Executant
    {
      // A plain cast, so an executant of any other type throws InvalidCastException rather than
      // yielding null.
      get{ return (InWbsBodyPanel)CommandRequest.Executant; }
    }
    
		/// <summary>
		/// ガントチャート
		/// </summary>
    private InGanttChart GanttChart
    {
      // WbsGrid, BarGrid and ExecutantOwnerForm are all reached through this chart, which comes
      // from the executant's owner grid, so that grid must be an InWbsGrid.
      get{ return ((InWbsGrid)Executant.OwnerGrid).OwnerGanttChart; }
    }

    /// <summary>
    /// グリッド
    /// </summary>
    private InWbsGrid WbsGrid
    {
      get{ return GanttChart.WbsGrid; }
    }

		/// <summary>
		/// グリッド
		/// </summary>
		private InBarGrid BarGrid
		{
			get{ return GanttChart.BarGrid; }
		}

		/// <summary>
		/// 実行者の所有フォーム
		/// </summary>
		private System.Windows.Forms.Form ExecutantOwnerForm
		{
			get{ return GanttChart.OwnerMdiChildForm.AsForm; }
		}

		/// <summary>
		/// ドキュメント
		/// </summary>
		private InGanttChartDocument Document
		{
			get
			{
				IgCommandArgs commandArgs = CommandRequest.CommandArgs; // 継承生成のため､CommandRequestの継承クラスでの型格納は不可

				IgCommandDocumentArgs documents = (IgCommandDocumentArgs)commandArgs;

				return (InGanttChartDocument)documents.Document;
			}
		}

		/// <summary>
		/// カレント
		/// </summary>
		private InCurrent Current
		{
			get{ return Document.Current; }
		}

		/// <summary>
		/// 保管庫
		/// </summary>
		private InInsertTaskStored Stored
		{
			// Valid because InitializeInstance assigns a CnInsertTaskStored to UndoRedoStored; the
			// same object carries the index and both snapshots between execute, undo and redo.
			get{ return (InInsertTaskStored)UndoRedoStored; }
		}
    
		#endregion

		#region 挙動

		/// <summary>
		/// 実行
		/// </summary>
		protected override void RunExecutionCore()
		{
      Boolean adopted = false;

      // Without an active task nothing is stored and the result is Canceled. StoreByOld must run
      // before InsertTask so OldCurrent holds the state before insertion.
      if(GanttChart.IsExistsActiveTask)
      {
        // "タスク挿入"のコマンドは､アクティブタスクの行Indexで実行される

				Int32 taskIndex = GanttChart.ActiveTaskIndex;

				// UNDO/REDO用

				StoreByOld( taskIndex );

				base.UndoRedoText = String.Format( _FORMAT_UNDOREDO , taskIndex + 1 );

				// タスク挿入を行う

				InsertTask( taskIndex );

				adopted = true;
      }

			// UNDO/REDO用

			if(adopted)
			{
				StoreByNew();
			}
			else
			{
				// Reached only when there is no active task: nothing was inserted or stored, so
				// the command reports Canceled instead of saving a new snapshot.
				CommandResult = EgCommandResult.Canceled;
			}
		}

		/// <summary>
		/// 取消
		/// </summary>
		protected override void RunUndoCore()
		{
			// Removes the row at the index recorded by StoreByOld, which is where InsertTask
			// placed the new row in both grids.
			Int32 taskIndex = Stored.TaskIndex;

			// 表示行削除(削除による再描画になるので､描画は不要)

			WbsGrid.RemoveRow( taskIndex );
			BarGrid.RemoveRow( taskIndex );

			// カレント変更

			Document.ReplaceCurrent( Stored.OldCurrent.Clone( Document ) );

			// 再描画

			WbsGrid.Redraw( true );
			BarGrid.Redraw( true );
		}

		/// <summary>
		/// 再実行
		/// </summary>
		protected override void RunRedoCore()
		{
			Int32 taskIndex = Stored.TaskIndex;

			// 表示行挿入(挿入後の最初の行のインデントだけ再描画)

			WbsGrid.InsertRow( taskIndex );
			// Both grids get a row at the same index so WBS rows and bars stay aligned, as in
			// InsertTask.
			BarGrid.InsertRow( taskIndex );

			// カレント変更

			Document.ReplaceCurrent( Stored.NewCurrent.Clone( Document ) );

			// インデント変更

			UpdateIndent( taskIndex );

			// 再描画

			WbsGrid.Redraw( true );
			BarGrid.Redraw( true );
		}

		#endregion

		#region パーツ

		#region インスタンス

		/// <summary>
		/// 初期化
		/// <summary>
		private void InitializeInstance()
		{
			// プロパティ変数

			UseWaitCursor	 = false;

			// パブリック変数

			CanUndoRedo = true;

			UndoRedoStored = new CnInsertTaskStored();
		}

		/// <summary>
		/// 破棄
		/// <summary>
		private void TerminateInstance()
		{
		}
		
		/// <summary>
		/// タスク挿入
		/// </summary>
		private void InsertTask( Int32 taskIndex )
		{
			// 挿入行のインデント算出(直前の表示行の方が深ければそれに合わせる)

			Int32 indentColumn = 1;

			// Column 1 holds the indent; this reads the row currently at taskIndex, which the
			// insertion pushes down one place. Example: that row has indent 1 and the visible row
			// above has indent 3, so the new task gets indent 3; if the row above is hidden, the
			// new task keeps indent 1.
			Int32 indent = ((IgCell)((IgRow)WbsGrid.BodyPanel.Rows[taskIndex]).Cells[indentColumn]).Indent;

			Int32 previousIndex = taskIndex - 1;

			// Inserting at index 0 has no row above, so the indent of the row being pushed down is
			// kept.
			if(previousIndex >= 0)
			{
				IgRow previousRow			= (IgRow)WbsGrid.BodyPanel.Rows[previousIndex];
				Int32 previousIndent	= ((IgCell)previousRow.Cells[indentColumn]).Indent;

				if(previousIndent > indent && previousRow.IsVisibled)
				{
					indent = previousIndent;
				}
			}

			// 表示行挿入(サイズ拡張による再描画になるので､描画は不要)

			WbsGrid.InsertRow( taskIndex );
			BarGrid.InsertRow( taskIndex );

			// 外観取得

			InAppearance appearance = Document.Appearance;

			// タスク情報設定

			InTask task = Current.InsertTask( taskIndex );

			task.Bar.OwnerBarBodyPanel = (InBarBodyPanel)BarGrid.BodyPanel;

			InPlan taskPlan = task.Bar.Plan;

			// The new plan begins and ends on the same date, the appearance's display start date.
			taskPlan.StartDate	= appearance.DisplayStartDate;
			taskPlan.EndDate		= appearance.DisplayStartDate;
			taskPlan.PlanType		= EnPlanType.Normal;

			// 表示行の設定

			IgCell indentCell = (IgCell)((IgRow)WbsGrid.BodyPanel.Rows[taskIndex]).Cells[indentColumn];

			indentCell.Indent = indent;

			// カレントを現在の状態に更新

			InTask insertTask = (InTask)Current.Tasks[taskIndex];

			// Level is kept equal to the cell's indent; redo relies on this when UpdateIndent
			// copies Level back into the cell.
			insertTask.Level = indent;

			// Called after Level is set so the parent groups are computed from the new task's
			// final level.
			Current.CalculateParentGroups( taskIndex );

			// アクティブセル変更

			WbsGrid.BodyPanel.ActiveCell = indentCell;

			// 再描画

			WbsGrid.Redraw( true );
			BarGrid.Redraw( true );
		}

		#endregion

		#region UNDO/REDO用

			/// <summary>
			/// 行挿入ガントチャートUNDO/REDO用保管旧情報格納
			/// </summary>
			private void StoreByOld( Int32 taskIndex )
			{
				Stored.TaskIndex = taskIndex;

				// Undo puts back a clone of this snapshot, which drops the inserted task from the
				// document's current.
				Stored.OldCurrent = Current.Clone( Document );
			}

			/// <summary>
			/// 行挿入ガントチャートUNDO/REDO用保管新情報格納
			/// </summary>
			private void StoreByNew()
			{
				// Redo restores a clone of this snapshot, so it already contains the inserted task
				// with its level and plan.
				Stored.NewCurrent = Current.Clone( Document );
			}

			/// <summary>
			/// インデント更新
			/// </summary>
			private void UpdateIndent( Int32 row )
			{
				IgCell indent	= (IgCell)((IgRow)WbsGrid.BodyPanel.Rows[row]).Cells[1];
				InTask task		= (InTask)Current.Tasks[row];

				indent.Indent						= task.Level;
				// The expander shows only when the task at this row has a direct child task.
				indent.IsExpanderShowed = task.HasDirectChildTask;
			}

		#endregion

		#endregion
	}
}
