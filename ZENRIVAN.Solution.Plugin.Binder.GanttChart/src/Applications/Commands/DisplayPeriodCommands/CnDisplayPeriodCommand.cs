/*
 * Lets the user change the number of days shown in the bar grid through a dialog, as an undoable
 * command. RunExecutionCore shows the dialog filled with the current DisplayPeriod. Only when the
 * user confirms with OK and picks a different value does it store the old and new values, set
 * Appearance.DisplayPeriod and redraw the bar grid. RunUndoCore and RunRedoCore write back the
 * stored old or new value and redraw the same way, so Store has to run before the change is
 * applied.
 */
#region Using..

using System;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

#endregion

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPeriodCommands
{
	public class CnDisplayPeriodCommand : AcCommand
	{
		#region 定数

		/// <summary>
		/// This is filled with the old and new periods; for example, 30 and 60 give a caption
		/// reading 30 → 60.
		/// </summary>
		private const string _FORMAT_UNDOREDO = "\"{0} → {1}\" 表示日数";

		#endregion

		#region コンストラクター / デストラクター

		public CnDisplayPeriodCommand()
		{
			InitializeInstance();
		}

		~CnDisplayPeriodCommand()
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
		/// Here the command is issued from the Gantt chart itself rather than from a WBS panel, so
		/// both grids are read directly from it.
		/// </summary>
		private InGanttChart Executant
		{
			get { return (InGanttChart)(this.CommandRequest.Executant); }
		}

		private InWbsGrid WbsGrid
		{
			get { return (InWbsGrid)(this.Executant.WbsGrid); }
		}

		private InBarGrid BarGrid
		{
			get { return (InBarGrid)(this.Executant.BarGrid); }
		}

		private Form ExecutantOwnerForm
		{
			get
			{
				return (((InGanttChart)this.Executant).OwnerMdiChildForm as IcMdiChildForm).AsForm;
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
		private InDisplayPeriodStored Stored
		{
			get { return ((InDisplayPeriodStored)this.UndoRedoStored); }
		}

		#endregion

		#region 実装 (AcCommand)

		/// <summary>
		/// コマンドの実行を実現する処理を実装します。
		/// </summary>
		protected override void RunExecutionCore()
		{
			bool isExecute = false;
			InAppearance appearance = this.Document.Appearance;

			int displayPeriodOld = appearance.DisplayPeriod;
			int displayPeriodNew = displayPeriodOld;

			// The dialog is disposed on leaving this block, so the chosen period has to be read
			// inside it.
			using (InDisplayPeriodForm form = new CnZigzagForm())
			{
				// ⚡ Formの設定
				form.DisplayPeriod = displayPeriodOld;

				// ⚡ 依頼情報の受取
				DialogResult dialogResult = ShowDialog(this.ExecutantOwnerForm, form.AsForm);
				isExecute = (dialogResult == DialogResult.OK);
				if (isExecute == true)
				{
					displayPeriodNew = form.DisplayPeriod;
				}
			}

			// 📝 処理の実行
			if (isExecute == true)
			{
				// Confirming the same value counts as no change: nothing is stored and the command
				// reports Canceled.
				isExecute = (displayPeriodOld != displayPeriodNew);
				if (isExecute == true)
				{
					this.UndoRedoText = String.Format(_FORMAT_UNDOREDO, displayPeriodOld, displayPeriodNew);

					// This is stored before the Appearance changes so that undo can restore the
					// earlier period.
					this.Store(displayPeriodOld, displayPeriodNew);

					appearance.DisplayPeriod = displayPeriodNew;
				}
			}

			// ✨ 実行結果によって異なる処理
			if (isExecute == true)
			{
				// ❗ 再描画
				Cursor.Current = Cursors.WaitCursor;
				this.BarGrid.Redraw(true);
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
			// Undo and redo only write back a stored value; the dialog is not shown again.
			this.Document.Appearance.DisplayPeriod = this.Stored.OldDisplayPeriod;

			Cursor.Current = Cursors.WaitCursor;
			this.BarGrid.Redraw(true);
		}

		/// <summary>
		/// やり直し処理を実装します。
		/// </summary>
		protected override void RunRedoCore()
		{
			this.Document.Appearance.DisplayPeriod = this.Stored.NewDisplayPeriod;
			
			Cursor.Current = Cursors.WaitCursor;
			this.BarGrid.Redraw(true);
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
			this.UndoRedoStored = new CnDisplayPeriodStored();
		}

		/// <summary>
		/// (非公開) インスタンスの終期化を実行します。
		/// </summary>
		private void TerminateInstance()
		{
		}

		/// <summary>
		/// Both values go into the CnDisplayPeriodStored created in InitializeInstance, which undo
		/// and redo read back.
		/// </summary>
		private void Store(int oldDisplayPeriod, int newDisplayPeriod)
		{
			this.Stored.OldDisplayPeriod = oldDisplayPeriod;
			this.Stored.NewDisplayPeriod = newDisplayPeriod;
		}

		#endregion
	}
}
