/*
 * Removes the active task together with its child tasks from the WBS grid, the bar grid and the
 * document's Current, and can put them back. RunExecutionCore counts the rows to remove and calls
 * StoreByOld to clone those rows and snapshot Current. It then calls RemoveTasks to delete the
 * rows and adjust the task above and the selection, and StoreByNew snapshots the result.
 * RunUndoCore re-inserts clones of the stored rows and restores the old snapshot; RunRedoCore
 * deletes the rows again and restores the new snapshot. Both grids and Current are addressed by
 * the same task index, so each step changes all three at the same positions.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.Solution.Common.Framework.Applications.Commands;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveTaskCommands
{
	/// <summary>
	/// タスクの削除コマンドクラスです。
	/// </summary>
	public class CnRemoveTaskCommand : AcCommand
	{

		/// <summary>
		/// UndoRedo用のメッセージのフォーマットを設定します。
		/// </summary>
		private const string _FORMAT_UNDOREDO = "\"No.{0}\" タスク削除";


		//--------------------
		// construction
		//--------------------
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public CnRemoveTaskCommand()
		{
			//メモ：
			//InitializeComponentはDesignerSupportに対するメソッドのため、
			//デザイナ以外の独自のコンポーネントの初期化メソッドが必要となる場合には、
			//InitializeInstance(),TerminateInstance()メソッドを定義し、
			//初期化処理/廃棄処理を記述してください。
			//これらのメソッドは必ず実装する必要はなく、必要に応じて実装してください。
			//必要とされない場合、コンストラクタで初期化されるパラメータは
			//プロパティから初期化してください。

			InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CnRemoveTaskCommand()
		{
			Dispose(false);
		}

		/// <summary>
		/// アンマネージリソース、 またはマネージ リソースを含むすべてのリソースを解放し、
		/// オブジェクトが使用しているアンマネージ リソースを解放します。
		/// </summary>
		/// <param name="disposing">
		/// マネージリソース、アンマネージリソースを解放する場合はtrue、
		/// アンマネージリソースのみ解放する場合はfalse。
		/// </param>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}


		//--------------------
		// object property
		//--------------------
		/// <summary>
		/// 処理の実行元オブジェクトを取得します。
		/// </summary>
		protected InWbsBodyPanel Executant
		{
			get
			{
				return (InWbsBodyPanel)this.CommandRequest.Executant;
			}
		}

		/// <summary>
		/// ガントチャートを取得します。
		/// </summary>
		protected InGanttChart GanttChart
		{
			get
			{
				return ((InWbsGrid)this.Executant.OwnerGrid).OwnerGanttChart;
			}
		}

		/// <summary>
		/// WBSテーブルを取得します。
		/// </summary>
		protected InWbsGrid WbsGrid
		{
			get
			{
				return this.GanttChart.WbsGrid;
			}
		}

		/// <summary>
		/// バーテーブルを取得します。
		/// </summary>
		protected InBarGrid BarGrid
		{
			get
			{
				return this.GanttChart.BarGrid;
			}
		}

		/// <summary>
		/// 処理の実行元が所属するウィンドウを取得します。
		/// </summary>
		protected Form ExecutantOwnerForm
		{
			get
			{
				return this.GanttChart.OwnerMdiChildForm.AsForm;
			}
		}

		/// <summary>
		/// ドキュメントを取得します。
		/// </summary>
		protected InGanttChartDocument Document
		{
			get
			{
				IgCommandArgs commandArgs = this.CommandRequest.CommandArgs;
				IgCommandDocumentArgs commandDocumentArgs =
					(IgCommandDocumentArgs)commandArgs;

				return (InGanttChartDocument)commandDocumentArgs.Document;
			}
		}

		/// <summary>
		/// カレントを取得します。
		/// </summary>
		protected InCurrent Current
		{
			get
			{
				return this.Document.Current;
			}
		}

		/// <summary>
		/// ストアを取得します。
		/// </summary>
		protected InRemoveTaskStored Stored
		{
			get
			{
				// Valid only while UndoRedoStored holds the CnRemoveTaskStored assigned in
				// InitializeInstance.
				return (InRemoveTaskStored)this.UndoRedoStored;
			}
		}


		//--------------------
		// object method
		//--------------------
		/// <summary>
		/// このクラスのコマンド実行の本体です。
		/// 実行処理が可能かどうかは、コマンドデザイナで設定した
		/// プロパティを参照して判断してください。
		/// プロパティから使用可能かどうかを知ることができない場合は、
		/// このメソッド(RunExecutionCore)で判断して、成功／失敗／キャンセルの
		/// どの状態で返るのか明示的にプログラムを定義しその処理を記述する必要があります。
		/// </summary>
		protected override void RunExecutionCore()
		{
			// result stays false without an active task, which leaves the command canceled with
			// nothing changed.
			bool result = false;

			if (this.GanttChart.IsExistsActiveTask)
			{
				int startTaskIndex = this.GanttChart.ActiveTaskIndex;

				//子タスクの数に＋１(親タスク)
				InTaskCollection childTasks = this.Current.GetChildTasks(startTaskIndex);
				// Example: an active task at index 4 with two tasks returned by GetChildTasks
				// gives taskCount 3, so the three consecutive rows starting at index 4 are
				// removed.
				int taskCount = childTasks.Count + 1;

				childTasks.Clear();
				childTasks = null;

				this.UndoRedoText = string.Format(_FORMAT_UNDOREDO, startTaskIndex + 1);

				// Must run before RemoveTasks, because it clones the rows and Current while they
				// still contain the tasks being removed.
				this.StoreByOld(startTaskIndex, taskCount);

				this.RemoveTasks(startTaskIndex, taskCount);

				result = true;
			}
			
			if (result)
			{
				this.StoreByNew();
			}
			else
			{
				this.CommandResult = EgCommandResult.Canceled; //更新なしでキャンセル
			}
		}

		/// <summary>
		/// このクラスのコマンドアンドゥ取消し処理の本体です。
		/// </summary>
		protected override void RunUndoCore()
		{
			int startTaskIndex = this.Stored.StartTaskIndex;
			int taskCount = this.Stored.TaskCount;

			//元に戻すタスクは末尾にあるか？
			if (startTaskIndex >= this.WbsGrid.BodyPanel.Rows.Count)
			{
				for (int i = 0; i < taskCount; i++)
				{
					InWbsBodyRow wbsRow = this.Stored.WbsBodyRows[i];
					// Clones of the stored rows are added here, not the stored rows themselves.
					this.WbsGrid.AddRow((InWbsBodyRow)wbsRow.Clone());

					InBarBodyRow barRow = this.Stored.BarBodyRows[i];
					this.BarGrid.AddRow((InBarBodyRow)barRow.Clone());
				}
			}
			//元に戻すタスクは末尾以外にあるか？
			else
			{
				for (int i = 0; i < taskCount; i++)
				{
					// Inserting clone i at startTaskIndex + i puts the rows back in their stored
					// order: at index 4, then 5, then 6 in the example above.
					int targetIndex = i + startTaskIndex;

					InWbsBodyRow wbsRow = this.Stored.WbsBodyRows[i];
					this.WbsGrid.InsertRow(targetIndex, (InWbsBodyRow)wbsRow.Clone());

					InBarBodyRow barRow = this.Stored.BarBodyRows[i];
					this.BarGrid.InsertRow(targetIndex, (InBarBodyRow)barRow.Clone());
				}
			}

			// Current is replaced only after the rows are back and before UpdateIndent, which
			// reads the restored tasks.
			this.Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(this.Document));

			// The row just above the restored block has its indent and expander refreshed; when
			// the start index is 0 there is no such row.
			int parentTaskIndex = startTaskIndex - 1;

			if (parentTaskIndex >= 0)
			{
				this.UpdateIndent(parentTaskIndex);
			}

			this.WbsGrid.Redraw(/*updateCells = */true);
			this.BarGrid.Redraw(/*updateCells = */true);
		}

		/// <summary>
		/// このクラスのコマンドリドゥ処理の本体です。
		/// </summary>
		protected override void RunRedoCore()
		{
			int startTaskIndex = this.Stored.StartTaskIndex;
			int taskCount = this.Stored.TaskCount;

			// Removing at the same index taskCount times deletes the whole consecutive block,
			// because each removal shifts the next row up into that index.
			for (int i = 0; i < taskCount; i++)
			{
				this.WbsGrid.RemoveRow(startTaskIndex);
				this.BarGrid.RemoveRow(startTaskIndex);
			}

			// Current is not edited task by task here; the snapshot taken after execution already
			// lacks the removed tasks.
			this.Document.ReplaceCurrent(this.Stored.NewCurrent.Clone(this.Document));

			int parentTaskIndex = startTaskIndex - 1;

			if (parentTaskIndex >= 0)
			{
				this.UpdateIndent(parentTaskIndex);
			}

			this.WbsGrid.Redraw(/*updateCells = */true);
			this.BarGrid.Redraw(/*updateCells = */true);
		}


		//--------------------
		// protected procedure
		//--------------------
		/// <summary>
		/// 選択位置のタスクを削除します。
		/// </summary>
		protected void RemoveTasks(int startTaskIndex, int taskCount)
		{
			//選択セルの情報を取得
			IgCell activeCell = this.WbsGrid.BodyPanel.ActiveCell;

			// int.MinValue marks that no cell was active; it fails the targetColumnIndex > 0 test
			// below, so the selection is then left as it is.
			int targetColumnIndex = int.MinValue;

			if (CgInstanceUtil.IsAlived(activeCell))
			{
				targetColumnIndex = activeCell.OwnerColumn.Index;
			}

			//表示上から削除
			for (int i = 0; i < taskCount; i++)
			{
				// Each pass removes the same index from both grids and from Current, which keeps
				// all three aligned.
				this.WbsGrid.RemoveRow(startTaskIndex);
				this.BarGrid.RemoveRow(startTaskIndex);
				this.Current.RemoveTask(startTaskIndex);
			}


			//削除以降/末尾にタスクがあるか？
			int parentTaskIndex = startTaskIndex - 1;
			// Column 1 is the column whose cells carry the indent and expander, as in
			// UpdateIndent.
			int expanderColumnIndex = 1;

			if (parentTaskIndex >= 0)
			{
				//このタイミングで削除後の子タスクの数をカウントするのが重要
				InTaskCollection childTasks = this.Current.GetChildTasks(parentTaskIndex);

				// If the task above still has children, its group values are recalculated.
				// Otherwise its expander is hidden and it becomes a normal task. In both cases the
				// groups above it are recalculated afterwards.
				if (childTasks.Count > 0)
				{
					this.Current.CalculateGroup(parentTaskIndex);
				}
				else
				{
					//タスク操作に成功した場合は、階層エリアのエキスパンダを削除
					IgCell cell = this.WbsGrid.BodyPanel.Rows[parentTaskIndex].Cells[expanderColumnIndex];
					cell.IsExpanderShowed = false;

					this.Current.ChangeNormal(parentTaskIndex);
				}

				childTasks.Clear();
				childTasks = null;

				this.Current.CalculateParentGroups(parentTaskIndex);

			}//削除行に対して上にタスクがある？


			//各テーブル行が存在し、削除以降/末尾にタスク列を選択対象とするタスクがあるか？
			int wbsRows = this.WbsGrid.BodyPanel.Rows.Count;

			// The selection is moved only when rows remain and the active cell was in a column
			// above 0.
			if (wbsRows > 0 && targetColumnIndex > 0)
			{
				// If a row now sits at startTaskIndex, the row that moved up into the removed
				// block's place is selected. Example: with 10 rows and rows 7 to 9 removed, 7 rows
				// remain and 7 is not below 7, so the scan below picks the lowest visible row
				// instead.
				if (wbsRows > startTaskIndex)
				{
					//選択行を下にスライドしてセル重なりを防ぐ
					this.WbsGrid.BodyPanel.ActiveCell = (IgCell)this.WbsGrid.BodyPanel.Rows[startTaskIndex].Cells[targetColumnIndex];
				}
				else
				{
					//総行数 - 1 からデクリメントしてスキャン
					for (int i = wbsRows - 1; i >= 0; i--)
					{
						//行を取得
						InWbsBodyRow targetRow = (InWbsBodyRow)this.WbsGrid.BodyPanel.Rows[i];

						//行が表示状態か？
						if (targetRow.IsVisibled)
						{
							//選択行を上にスライドしてセル重なりを防ぐ
							this.WbsGrid.BodyPanel.ActiveCell = (IgCell)targetRow.Cells[targetColumnIndex];

							// Stops at the lowest visible row; if no row is visible, the active
							// cell is left unchanged.
							break;
						}
					}
				}
			}
			
			//描画を更新
			this.WbsGrid.Redraw(/*updateCells = */true);
			this.BarGrid.Redraw(/*updateCells = */true);
		}

		/// <summary>
		/// 処理前の情報を保管します。
		/// </summary>
		protected void StoreByOld(int startTaskIndex, int taskCount)
		{
			// The arrays are created with the concrete Cn row types, so through C# array
			// covariance each element stored in them must be a CnWbsBodyRow or CnBarBodyRow, or
			// the assignment throws.
			InWbsBodyRow[] wbsRows = new CnWbsBodyRow[taskCount];
			InBarBodyRow[] barRows = new CnBarBodyRow[taskCount];

			for (int i = 0; i < taskCount; i++)
			{
				int barTargetIndex = i + startTaskIndex;

				// Rows are cloned in order from startTaskIndex, so element i is the row that
				// RunUndoCore later puts back at startTaskIndex + i.
				wbsRows[i] = (InWbsBodyRow)this.WbsGrid.BodyPanel.Rows[barTargetIndex].Clone();
				barRows[i] = (InBarBodyRow)this.BarGrid.BodyPanel.Rows[barTargetIndex].Clone();
			}

			this.Stored.StartTaskIndex = startTaskIndex;
			this.Stored.TaskCount = taskCount;
			this.Stored.WbsBodyRows = wbsRows;
			this.Stored.BarBodyRows = barRows;

			// The old snapshot is taken after the row clones and before any removal.
			this.Stored.OldCurrent = this.Current.Clone(this.Document);
		}

		/// <summary>
		/// 処理後の情報を保管します。
		/// </summary>
		protected void StoreByNew()
		{
			this.Stored.NewCurrent = this.Current.Clone(this.Document);
		}


		//--------------------
		// private procedure
		//--------------------
		#region permanent
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			this.UseWaitCursor = false;
			this.CanUndoRedo = true;

			this.UndoRedoStored = new CnRemoveTaskStored();
		}

		/// <summary>
		/// インスタンスを終了処理を行います。
		/// </summary>
		private void TerminateInstance()
		{
		}
		#endregion permanent

		/// <summary>
		/// Sets the expander-column cell of the given row from the task at the same index in
		/// Current: the indent comes from Level and the expander from HasDirectChildTask. The grid
		/// rows and Current must already be aligned at that index.
		/// </summary>
		private void UpdateIndent(int row)
		{
			int expanderColumnIndex = 1;

			IgCell cell = (IgCell)this.WbsGrid.BodyPanel.Rows[row].Cells[expanderColumnIndex];
			InTask task = this.Current.Tasks[row];
				
			cell.Indent = task.Level;
			cell.IsExpanderShowed = task.HasDirectChildTask;
		}
	}
}
