/*
 * Copies the active task and the tasks listed as its children to the application clipboard, and
 * leaves the document as it is. RunExecutionCore reaches the Gantt chart through the WBS body
 * panel that issued the command. It counts the block as the active task plus its children and
 * passes the start index and that length to Copy. For each index in the block, Copy clones the WBS
 * row and the bar row. It clones the task from a throwaway clone of Current, after removing that
 * task's direct links. It then bundles these with a clone of the Appearance into one CnTaskCopied
 * and sets it on the global clipboard.
 */
#region Using..

using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Clipboards;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

#endregion

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.CopyTaskCommands
{
	public class CnCopyTaskCommand : AcCommand
	{
		#region コンストラクター / デストラクター

		public CnCopyTaskCommand()
		{
			InitializeInstance();
		}

		~CnCopyTaskCommand()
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

		/// <summary>
		/// The command is expected to come from the WBS body panel, and every chart, grid and form
		/// lookup below starts from this cast.
		/// </summary>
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

		/// <summary>
		/// The command arguments must implement IgCommandDocumentArgs; otherwise the as-cast yields
		/// null and reading Document from it throws.
		/// </summary>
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

		#endregion

		#region 実装 (AcCommand)

		/// <summary>
		/// コマンドの実行を実現する処理を実装します。
		/// </summary>
		protected override void RunExecutionCore()
		{
			// ✨ アクティブタスクが存在するか？
			if (this.GanttChart.IsExistsActiveTask == true)
			{
				int activeTaskIndex = this.GanttChart.ActiveTaskIndex;
				InTaskCollection childTasks = this.Current.GetChildTasks(activeTaskIndex);

				// 👆 0=アクティブタスク
				int taskCount = childTasks.Count + 1;
				// Only the count of the child collection is needed, so it is emptied and released
				// at once.
				childTasks.Clear();
				childTasks = null;

				// 📝 アクティブ及び子タスクをコピー
				this.Copy(activeTaskIndex, taskCount);
			}
			else
			{
				// Without an active task nothing reaches the clipboard and the command reports
				// Canceled.
				this.CommandResult = EgCommandResult.Canceled;
			}
		}

		#endregion

		#region メソッド / 処理

		/// <summary>
		/// (非公開) インスタンスの初期化を実行します。
		/// </summary>
		private void InitializeInstance()
		{
			this.UseWaitCursor = false;
			// Copying writes only to the clipboard, so the command is kept out of the undo/redo
			// history.
			this.CanUndoRedo = false;
		}

		/// <summary>
		/// (非公開) インスタンスの終期化を実行します。
		/// </summary>
		private void TerminateInstance()
		{
		}
		
		/// <summary>
		/// 指定開始インデックスから+1個のタスクをクリップボードにコピーします。
		/// </summary>
		/// <param name="startTaskIndex">開始タスクのインデックス</param>
		/// <param name="taskCount">親タスクを含めた終了インデックス + 1</param>
		private void Copy(int startTaskIndex, int taskCount)
		{
			InWbsBodyPanel wbsBodyPanel = (InWbsBodyPanel)this.WbsGrid.BodyPanel;
			InBarBodyPanel barBodyPanel = (InBarBodyPanel)this.BarGrid.BodyPanel;

			// The arrays are created with the concrete Cn element types, so by array covariance a
			// clone of any other implementing type would throw ArrayTypeMismatchException on
			// assignment.
			InWbsBodyRow[] wbsRows = new CnWbsBodyRow[taskCount];
			InBarBodyRow[] barRows = new CnBarBodyRow[taskCount];
			InTask[] tasks = new CnTask[taskCount];

			// Links are removed from this working clone rather than from the document's Current,
			// and the clone is disposed when the loop ends.
			using (InCurrent currentWork = this.Current.Clone(this.Document))
			{
				for (int row = 0; row < taskCount; ++row)
				{
					int taskIndex = row + startTaskIndex;

					// ✨ ディープコピー
					wbsRows[row] = (InWbsBodyRow)((InWbsBodyRow)wbsBodyPanel.Rows[taskIndex]).Clone();
					barRows[row] = (InBarBodyRow)((InBarBodyRow)barBodyPanel.Rows[taskIndex]).Clone();

					// ✨ 作業データ上で、リンク関連を削除
					currentWork.RemoveDirectLinks(taskIndex);

					// ✨ ディープコピー
					tasks[row] = (InTask)currentWork.Tasks[taskIndex].Clone(currentWork);
				}
			}

			InTaskCopied taskCopied = new CnTaskCopied();
			{
				// The appearance is cloned so the clipboard data carries the document's display
				// settings as they were when the copy was made.
				taskCopied.Appearance = (InAppearance)this.Document.Appearance.Clone();
				taskCopied.TaskCount = taskCount;
				taskCopied.WbsBodyRows = wbsRows;
				taskCopied.BarBodyRows = barRows;
				taskCopied.Tasks = tasks;

				CgClipboardManager.Global.SetData<CnTaskCopied>((CnTaskCopied)taskCopied, false);
			}
		}

		#endregion
	}
}
