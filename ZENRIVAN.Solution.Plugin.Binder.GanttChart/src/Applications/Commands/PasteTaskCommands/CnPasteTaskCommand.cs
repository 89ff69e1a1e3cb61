/*
 * Pastes tasks held on the global clipboard into the Gantt chart at the active task, with undo and
 * redo. RunExecutionCore reads the copied data and shows an error when the data is missing or was
 * copied under a different grid period. Otherwise it snapshots the document's current state,
 * inserts the copied WBS rows, bar rows and tasks, then snapshots the rows and state again. One
 * stored object carries the start index, task count, both snapshots and the row clones between
 * execution, undo and redo. Undo removes the pasted rows and restores the old state; redo
 * reinserts clones of the saved rows and restores the new state.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework;
using ZENRIVAN.General.WinFramework.Applications.Clipboards;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using System;
using System.Windows.Forms;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.PasteTaskCommands
{
    /// <summary>
    /// タスク貼り付けコマンドです。
    /// </summary>
    public class CnPasteTaskCommand : AcCommand
    {
        #region フィールド
        /// <summary>
        /// {0} is the 1-based row number of the first pasted task, so an active task at index 3
        /// gives "No.4".
        /// </summary>
        private const string _FORMAT_UNDOREDO = "\"No.{0}\" タスク貼り付け";
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// 指定値で初期化します。
        /// </summary>
        public CnPasteTaskCommand()
            : base()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// ファイナライズです。
        /// </summary>
        ~CnPasteTaskCommand()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 現在のインスタンスを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースとアンマネージ リソースの両方を解放する場合は true。アンマネージ リソースだけを解放する場合は false。</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
        #endregion

        #region プロパティ(private)
        /// <summary>
        /// 実行者の取得／設定プロパティです。
        /// </summary>
        private InWbsBodyPanel Executant
        {
            get
            {
                return (InWbsBodyPanel)this.CommandRequest.Executant;
            }
        }

        /// <summary>
        /// ガントチャートの取得／設定プロパティです。
        /// </summary>
        private InGanttChart GanttChart
        {
            get
            {
                // The chart is reached from the executant WBS body panel through its owner grid,
                // which must be an InWbsGrid for the cast to succeed.
                return ((InWbsGrid)this.Executant.OwnerGrid).OwnerGanttChart;
            }
        }

        /// <summary>
        /// WBS グリッドの取得／設定プロパティです。
        /// </summary>
        private InWbsGrid WbsGrid
        {
            get
            {
                return this.GanttChart.WbsGrid;
            }
        }

        /// <summary>
        /// バー グリッドの取得／設定プロパティです。
        /// </summary>
        private InBarGrid BarGrid
        {
            get
            {
                return this.GanttChart.BarGrid;
            }
        }

        /// <summary>
        /// 実行者の親フォームの取得／設定プロパティです。
        /// </summary>
        private Form ExecutantOwnerForm
        {
            get
            {
                return this.GanttChart.OwnerMdiChildForm.AsForm;
            }
        }

        /// <summary>
        /// ドキュメントの取得／設定プロパティです。
        /// </summary>
        private InGanttChartDocument Document
        {
            get
            {
                return (InGanttChartDocument)((IgCommandDocumentArgs)this.CommandRequest.CommandArgs).Document;
            }
        }

        /// <summary>
        /// 現在のガントチャート情報の取得／設定プロパティです。
        /// </summary>
        private InCurrent Current
        {
            get
            {
                return this.Document.Current;
            }
        }

        /// <summary>
        /// 保存情報の取得／設定プロパティです。
        /// </summary>
        private InPasteTaskStored Stored
        {
            get
            {
                return (InPasteTaskStored)this.UndoRedoStored;
            }
        }
        #endregion

        #region メソッド(protected)
        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        protected override void RunExecutionCore()
        {
            InTaskCopied taskCopied = null;
            bool canExecute = false;
            string errorMessage = null;
            int startTaskIndex = -1;
            // Without an active task, nothing is read or pasted and canExecute stays false.
            if (this.GanttChart.IsExistsActiveTask)
            {
                #region タスクコピー情報取得、存在確認、貼り付け
                taskCopied = this.GetTaskCopied();
                errorMessage = this.GetErrorMessage(taskCopied);
                // GetErrorMessage returns null when the paste is allowed, and canExecute follows
                // from that message.
                canExecute = CgStringUtil.IsNE(errorMessage);
                if (canExecute)
                {
                    startTaskIndex = this.GanttChart.ActiveTaskIndex;

                    // The old state is captured before PasteTask, which changes the rows and
                    // Current in place. Undo restores exactly this snapshot.
                    this.StoreByOld(startTaskIndex, taskCopied.TaskCount);
                    
                    //Undo,Redoの画面表示用文言の設定
                    this.UndoRedoText = String.Format(_FORMAT_UNDOREDO, startTaskIndex + 1);

                    this.PasteTask(startTaskIndex, taskCopied);
                }
                #endregion
            }
            if (canExecute)
            {
                // StoreByNew runs only after a successful paste. It clones the rows now at
                // startTaskIndex onward for redo.
                this.StoreByNew(startTaskIndex, taskCopied.TaskCount);
                return;
            }
            base.ShowError(this.ExecutantOwnerForm, errorMessage);
        }
        /// <summary>
        /// コマンドを元に戻します。
        /// </summary>
        protected override void RunUndoCore()
        {
            int startTaskIndex = this.Stored.StartTaskIndex;
            // Removing at the same index TaskCount times deletes the whole pasted block, because
            // each removal shifts the following rows up. With start 3 and count 2, the row at 3 is
            // removed, then the next row, which has moved up to 3.
            for(int i = 0, i_len=this.Stored.TaskCount;i<i_len; i++)
            {
                this.WbsGrid.RemoveRow(startTaskIndex);
                this.BarGrid.RemoveRow(startTaskIndex);
            }
            // A clone of the stored snapshot is handed to the document, so the stored one stays
            // available for later redo and undo.
            this.Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(this.Document));
    
            this.WbsGrid.Redraw(true);
            this.BarGrid.Redraw(true);
        }
        /// <summary>
        /// コマンドをやり直します。
        /// </summary>
        protected override void RunRedoCore()
        {
            int taskCount = this.Stored.TaskCount;
            for (int i = 0, i_len = taskCount; i < i_len; i++)
            {
                // Rows go back in ascending order at start + i, so each lands just after the
                // previous one and the block is rebuilt as pasted.
                int index = i + this.Stored.StartTaskIndex;
                InWbsBodyRow wbsBodyRow = this.Stored.WbsBodyRows[i];
                // Clones are inserted, so the stored rows themselves are never placed in the grid
                // and can serve another redo.
                this.WbsGrid.InsertRow(index, (InWbsBodyRow)wbsBodyRow.Clone());
                InBarBodyRow barbodyRow = this.Stored.BarBodyRows[i];
                this.BarGrid.InsertRow(index, (InBarBodyRow)barbodyRow.Clone());
            }

            this.Document.ReplaceCurrent(this.Stored.NewCurrent.Clone(this.Document));
            this.WbsGrid.Redraw(true);
            this.BarGrid.Redraw(true);
        }
        #endregion

        #region メソッド(private)
        /// <summary>
        /// インスタンスの諸変数を初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            this.UseWaitCursor = false;
            this.CanUndoRedo = true;
            // There is one stored-state object per command instance. StoreByOld and StoreByNew
            // fill it, and undo and redo read it.
            this.UndoRedoStored = new CnPasteTaskStored();
        }

        /// <summary>
        /// インスタンスの諸変数を解放します。
        /// </summary>
        private void TerminateInstance()
        {
        }

        /// <summary>
        /// 行の貼り付けを実行します。
        /// </summary>
        /// <param name="beforeTaskIndex">貼り付け開始行</param>
        private void PasteTask(int beforeTaskIndex, InTaskCopied taskCopied)
        {
            IgGridPanel wbsBodyPanel;
            int indentColumnIndex;
            #region 挿入位置のインデントを取得
            wbsBodyPanel = (IgGridPanel)this.WbsGrid.BodyPanel;
            indentColumnIndex = 1;
            // Column 1 of the WBS body holds the indent. The target row's indent is the starting
            // point for the pasted block.
            int currentIndent = wbsBodyPanel.Rows[beforeTaskIndex].Cells[indentColumnIndex].Indent;
            
            int previousActiveTaskIndex = beforeTaskIndex - 1;
            if (previousActiveTaskIndex >= 0)
            {
                int previousIndent = wbsBodyPanel.Rows[previousActiveTaskIndex].Cells[indentColumnIndex].Indent;
                bool isVisibled = wbsBodyPanel.Rows[previousActiveTaskIndex].IsVisibled;
                // A deeper indent on the row just above wins, but only if that row is visible. At
                // index 0 there is no row above, so the target row's indent is kept.
                if (previousIndent > currentIndent)
                {
                    if (isVisibled)
                    {
                        currentIndent = previousIndent;
                    }
                }
            }
            #endregion

            #region ワーク2行からインデント設定
            IgCell wbsBodyCell = taskCopied.WbsBodyRows[0].Cells[indentColumnIndex];
            // One shift is computed from the first copied row and applied to every copied row,
            // keeping their relative nesting. For example, target indent 2 with copied indents 0,
            // 1, 1 gives delta 2 and pasted indents 2, 3, 3. Reading row 0 requires at least one
            // copied row.
            int deltaIndent = currentIndent - wbsBodyCell.Indent;
            #endregion


            #region タスク挿入、インデント設定
            for (int i = 0, i_len = taskCopied.TaskCount; i < i_len; i++)
            {
                // Each row goes in at beforeTaskIndex + i, so the block keeps its order and the
                // task previously at beforeTaskIndex ends up just below it.
                int index = beforeTaskIndex + i;
                InWbsBodyRow wbsBodyRow = taskCopied.WbsBodyRows[i];
                wbsBodyRow.Cells[indentColumnIndex].Indent += deltaIndent;
                this.WbsGrid.InsertRow(index, wbsBodyRow);

                InBarBodyRow barBodyRow = taskCopied.BarBodyRows[i];
                this.BarGrid.InsertRow(index, barBodyRow);
                InTask task = taskCopied.Tasks[i];
                // The task level is taken from the shifted indent so the document matches the WBS
                // grid. The WBS row, bar row and task are inserted at the same index, keeping both
                // grids and Current aligned.
                task.Level = wbsBodyRow.Cells[indentColumnIndex].Indent;
                this.Current.InsertTask(index, task, (InBarBodyPanel)this.BarGrid.BodyPanel);
            }
            #endregion

            #region 貼り付けたタスクメインで親グループ計算
            // Parent groups are recomputed from the first pasted row, and only after all rows are
            // in place.
            this.Current.CalculateParentGroups(beforeTaskIndex);

            #endregion

            #region メインアクティブタスクセル選択
            // wbsBodyCell belongs to the first copied row, which is now in the grid, so the first
            // pasted task becomes the active cell.
            this.WbsGrid.BodyPanel.ActiveCell = wbsBodyCell;
            #endregion

            #region 再描画
            this.WbsGrid.Redraw(true);
            this.BarGrid.Redraw(true);
            #endregion
        }
        
        /// <summary>
        /// Reads the CnTaskCopied data from the global clipboard manager. A null result is turned
        /// into an error message by GetErrorMessage.
        /// </summary>
        private InTaskCopied GetTaskCopied()
        {
            IgClipboardManager clipboardManager = CgClipboardManager.Global;
            InTaskCopied taskCopied = clipboardManager.GetData<CnTaskCopied>();
            return taskCopied;
        }
        

        /// <summary>
        /// エラーメッセージを取得します。
        /// </summary>
        /// <param name="taskCopied">タスクコピー情報です。</param>
        /// <returns>エラーメッセージ</returns>
        private string GetErrorMessage(InTaskCopied taskCopied)
        {
            if (CgInstanceUtil.IsNull(taskCopied))
            {
                return "貼り付けられませんでした。";
            }

            #region アピアランスが同じか
            InAppearance copeidAppearance = taskCopied.Appearance;
            InAppearance currentAppearance = this.Document.Appearance;
            // Both the start and the end of the period at copy time must equal the current ones
            // exactly. A difference in either yields the message listing both periods in
            // YYYY_MM_DD form.
            bool canExecute = copeidAppearance.StartDate == currentAppearance.StartDate;
            canExecute = canExecute && copeidAppearance.EndDate == currentAppearance.EndDate;
            string errorMessage = null;
            if (!canExecute)
            {
                #region ここにきたら切り取りと貼り付けで期間が違ったというだけなので、切り取り時と貼り付け時の期間を出す
                EgDateTimeFormat dformat = EgDateTimeFormat.YYYY_MM_DD;
                errorMessage = String.Format
                    ("切り取り時と、貼り付け時のグリッド期間が異なるため、貼り付けられませんでした。\r\n\r\n切り取り時の期間\r\n  開始日 ： {0}\r\n  終了日 ： {1}\r\n\r\n貼り付け時の期間\r\n  開始日 ： {2}\r\n  終了日 ： {3}\r\n"
                    , CgDateTimeUtil.ToString(copeidAppearance.StartDate, dformat)
                    , CgDateTimeUtil.ToString(copeidAppearance.EndDate, dformat)
                    , CgDateTimeUtil.ToString(currentAppearance.StartDate, dformat)
                    , CgDateTimeUtil.ToString(currentAppearance.EndDate, dformat)
                    );
                #endregion
            }
            #endregion

            // A null return here means the paste may go ahead.
            return errorMessage;
        }
        /// <summary>
        /// 保存情報に旧オブジェクトを格納します。
        /// </summary>
        /// <param name="startTaskIndex">貼り付け開始行</param>
        private void StoreByOld(int startTaskIndex, int taskCount)
        {
            this.Stored.StartTaskIndex = startTaskIndex;
            this.Stored.TaskCount = taskCount;
            // Only the index, the count and the old state are stored here. The rows are cloned
            // later in StoreByNew, once they exist in the grid.
            this.Stored.OldCurrent = this.Current.Clone(this.Document);
        }

        /// <summary>
        /// 保存情報に新オブジェクトを格納します。
        /// </summary>
        /// <param name="startTaskIndex">貼り付け開始行</param>
        private void StoreByNew(int startTaskIndex, int taskCount)
        {
            // Each array has TaskCount elements, one clone per pasted row from each grid, taken at
            // startTaskIndex + i to match the positions redo inserts at.
            InWbsBodyRow[] wbsBodyRows = new CnWbsBodyRow[taskCount];
            InBarBodyRow[] barBodyRows = new CnBarBodyRow[taskCount];
            for (int i = 0, i_len = taskCount; i < i_len; i++)
            {
                int index = i + startTaskIndex;
                wbsBodyRows[i] = (InWbsBodyRow)this.WbsGrid.BodyPanel.Rows[index].Clone();
                barBodyRows[i] = (InBarBodyRow)this.BarGrid.BodyPanel.Rows[index].Clone();
            }
            this.Stored.WbsBodyRows = wbsBodyRows;
            this.Stored.BarBodyRows = barBodyRows;
            this.Stored.NewCurrent = this.Current.Clone(this.Document);
        }
        #endregion
    }
}
