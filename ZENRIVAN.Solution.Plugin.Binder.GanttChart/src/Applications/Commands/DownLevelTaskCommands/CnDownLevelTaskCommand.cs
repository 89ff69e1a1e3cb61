/*
 * Lowers the active WBS task one level beneath the parent candidate that Current picks for it,
 * with undo and redo. RunExecutionCore snapshots the document's Current before the change. It then
 * raises the grid indent and stored Level of the target and of the tasks GetChildTasks returns for
 * it, regroups, and snapshots again. Undo and redo swap in a clone of the old or new snapshot,
 * then rebuild the WBS cell indents and expanders from the task levels rather than editing cells
 * back by hand. Both grids are redrawn on every path.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using System;
using System.Windows.Forms;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DownLevelTaskCommands
{
    public class CnDownLevelTaskCommand : AcCommand
    {
        #region CgFmt

        /// <summary>CgFmt - 呼び出し文字列形式</summary>
        private const string _FORMAT_UNDOREDO = "\"No.{0}\" レベルダウン";

        #endregion


        #region -- 構築・破棄 --

        /// <constructor cref="CnDownLevelTaskCommand()">
        /// <summary>指定された条件でインスタンスを生成します。</summary>
        /// </constructor>
        public CnDownLevelTaskCommand()
        {
            // インスタンス初期化
            InitializeInstance();
        }


        /// <destructor cref="~CnDownLevelTaskCommand()">
        /// <summary>インスタンスを破棄するコードです。</summary>
        /// </destructor>
        ~CnDownLevelTaskCommand()
        {
            // 破棄通知
            Dispose(false);
        }


        /// <summary>
        /// <summary>リソースを解放します。</summary>
        /// </summary>
        /// <param name="disposing">[true ]マネージドリソースとアンマネージドリソースを解放する場合。<br />[false]アンマネージドリソースのみを解放する場合。</param>
        protected override void DisposeCore(bool disposing)
        {
            // IgDisposableインスタンスの場合
            if (disposing)
            {
                // インスタンス終了処理
                TerminateInstance();
            }

            // 継承元の処理を呼び出す
            base.DisposeCore(disposing);
        }

        #endregion


        #region -- プロパティ --

        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>実行者。</para>
        /// <para>Target側WBSパネルを取得します。</para>
        /// </summary>
        private InWbsBodyPanel Executant
        {
            // The command must be requested by the WBS body panel, or this cast throws
            // InvalidCastException; GanttChart, WbsGrid, BarGrid and ExecutantOwnerForm all reach
            // the chart through this panel's owner grid.
            get     { return (InWbsBodyPanel)CommandRequest.Executant; }
        }


        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>ガントチャートを取得します。</para>
        /// </summary>
        private InGanttChart GanttChart
        {
            get { return ((InWbsGrid)Executant.OwnerGrid).OwnerGanttChart; }
        }


        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>WBSグリッドを取得します。</para>
        /// </summary>
        private InWbsGrid WbsGrid
        {
            get { return GanttChart.WbsGrid; }
        }


        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>バーグリッドを取得します。</para>
        /// </summary>
        private InBarGrid BarGrid
        {
            get { return GanttChart.BarGrid; }
        }


        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>オーナーフォームを取得します。</para>
        /// </summary>
        private Form ExecutantOwnerForm
        {
            get { return GanttChart.OwnerMdiChildForm.AsForm; }
        }


        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>ドキュメントを取得します。</para>
        /// </summary>
        private InGanttChartDocument Document
        {
            get
            {
                IgCommandArgs commandArgs = CommandRequest.CommandArgs;
                // The command arguments must carry a document that is an InGanttChartDocument;
                // either cast throws InvalidCastException otherwise.
                IgCommandDocumentArgs commandDocumentArgs = (IgCommandDocumentArgs)commandArgs;

                return (InGanttChartDocument)commandDocumentArgs.Document;
            }
        }


        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>現在情報を取得します。</para>
        /// </summary>
        private InCurrent Current
        {
            get { return Document.Current; }
        }


        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>格納情報を取得します。</para>
        /// </summary>
        private InDownLevelTaskStored Stored
        {
            // This cast holds because InitializeInstance puts a CnDownLevelTaskStored into
            // UndoRedoStored when the command is built.
            get { return (InDownLevelTaskStored)UndoRedoStored; }
        }

        #endregion


        #region -- メソッド [イベントリスナー] --

        protected override void RunExecutionCore()
        {
            bool isExec = false;

            // アクティブ有り
            if (GanttChart.IsExistsActiveTask)
            {
                int targetTaskIndex = GanttChart.ActiveTaskIndex;

                // The candidate is looked up by row index, and DownLevel uses the same number both
                // as a grid row and as an index into Current.Tasks, so the two must stay aligned.
                // With no candidate, nothing is stored and the command ends as Canceled.
                InTask taskCandidate = Current.GetParentTaskCandidate(targetTaskIndex);

                // 存否チェック
                if (CgInstanceUtil.IsAlived(taskCandidate))
                {
                    int parentTaskIndex = taskCandidate.Index;

                    // 格納 [ 旧規 ]
                    StoreByOld(targetTaskIndex, parentTaskIndex);

                    // StoreByOld runs before DownLevel, so OldCurrent holds the state before any
                    // change. The undo text numbers rows from one: target index 4 gives No.5.
                    UndoRedoText = string.Format(_FORMAT_UNDOREDO, targetTaskIndex + 1);

                    // DownLevel returns true on every path, so the cancel branch below is reached
                    // only when no task is active or no candidate is found.
                    isExec = DownLevel(targetTaskIndex, parentTaskIndex);
                }
            }

            // 成功
            if (isExec)
            {
                // 格納 [ 新規 ]
                StoreByNew();
            }
            // 失敗
            else
            {
                CommandResult = EgCommandResult.Canceled;
            }
        }


        protected override void RunUndoCore()
        {
            // 現在情報入替
            Document.ReplaceCurrent(((InCurrentStored)Stored).OldCurrent.Clone(Document));

            // 表示インデント更新
            UpdateIndent(Stored.ParentTaskIndex);
            // The parent row is refreshed before the target. Each call covers that row plus the
            // tasks GetChildTasks returns for it under the Current just restored.
            UpdateIndent(Stored.TargetTaskIndex);

            // 再描画
            WbsGrid.BodyPanel.Redraw();
            BarGrid.BodyPanel.Redraw();
        }


        /// <summary>
        /// Same steps as undo, but with the snapshot taken right after DownLevel, so redo brings
        /// back the raised levels and the regrouping.
        /// </summary>
        protected override void RunRedoCore()
        {
            // 現在情報入替
            Document.ReplaceCurrent(((InCurrentStored)Stored).NewCurrent.Clone(Document));

            // 表示インデント更新
            UpdateIndent(Stored.ParentTaskIndex);
            UpdateIndent(Stored.TargetTaskIndex);

            // 再描画
            WbsGrid.BodyPanel.Redraw();
            BarGrid.BodyPanel.Redraw();
        }

        #endregion


        #region -- メソッド [処理] --

        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        private void InitializeInstance()
        {
            UseWaitCursor   = false;
            CanUndoRedo     = true;
            // Created once per command. StoreByOld fills it before the change and StoreByNew after
            // it, and the Stored property casts it back.
            UndoRedoStored  = new CnDownLevelTaskStored();
        }


        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インスタンスを破棄します。</para>
        /// </summary>
        private void TerminateInstance()
        {
        }


        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>下位へ移動します。</para>
        /// </summary>
        private bool DownLevel(int targetTaskIndex, int parentTaskIndex)
        {
            // The parent's index serves as the WBS body row whose expander is shown and as the
            // group passed to Current.ChangeGroup below.
            int row = parentTaskIndex;
            int column = 1;

            // 移動先親タスク
            {
                // The new parent gets its expander whether or not one was already shown.
                IgCell wpCell = WbsGrid.BodyPanel.Rows[row].Cells[column];

                // 展開アイコンは表示
                wpCell.IsExpanderShowed = true;
            }

            // 移動タスク
            {
                IgCell wtCell = WbsGrid.BodyPanel.Rows[targetTaskIndex].Cells[column];

                // 移動タスクに直接紐付く子タスク群が存在する
                if (wtCell.IsExpanderShowed)
                {
                    // Children are looked up only when the target's expander is shown; a target
                    // without an expander is moved alone.
                    InTaskCollection wtChildTasks = Current.GetChildTasks(targetTaskIndex);

                    // インデントを変更
                    foreach (InTask wtChildTask in wtChildTasks)
                    {
                        // The cell is read back after the increment below, so the task's Level
                        // takes the new indent: a child at indent 2 moves to 3 and gets Level 3.
                        IgCell wtChildCell = WbsGrid.BodyPanel.Rows[wtChildTask.Index].Cells[column];

                        // 行
                        {
                            (WbsGrid.BodyPanel.Rows[wtChildTask.Index].Cells[column]).Indent += 1;
                        }

                        // 情報
                        {
                            Current.Tasks[wtChildTask.Index].Level = wtChildCell.Indent;
                        }
                    }

                    wtChildTasks.Clear();
                    wtChildTasks = null;
                }


                // インデントを変更
                {
                    // 行
                    {
                        (WbsGrid.BodyPanel.Rows[targetTaskIndex].Cells[column]).Indent += 1;
                    }

                    // 情報
                    {
                        // The target's Level copies its raised indent just as its children's did,
                        // so a target at 1 ends at 2, one step above children moved from 2 to 3.
                        // All levels are written before ChangeGroup runs on the parent row and
                        // CalculateParentGroups on the target row.
                        Current.Tasks[targetTaskIndex].Level = wtCell.Indent;
                    }
                }

            }


            // グループ変更
            Current.ChangeGroup(row);

            // 親タスクを算出
            Current.CalculateParentGroups(targetTaskIndex);


            // 再描画
            WbsGrid.BodyPanel.Redraw();
            BarGrid.BodyPanel.Redraw();


            return true;
        }


        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>格納情報に旧規の値を格納する。</para>
        /// </summary>
        private void StoreByOld(int targetTaskIndex, int parentTaskIndex)
        {
            Stored.TargetTaskIndex  = targetTaskIndex;
            Stored.ParentTaskIndex  = parentTaskIndex;

            // The snapshot comes from Current.Clone with the document. Undo later hands
            // ReplaceCurrent a further clone of it, not the stored object itself.
            Stored.OldCurrent = Current.Clone(Document);
        }


        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>格納情報に新規の値を格納する。</para>
        /// </summary>
        private void StoreByNew()
        {
            Stored.NewCurrent = Current.Clone(Document);
        }


        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インデントを更新する。</para>
        /// </summary>
        private void UpdateIndent(int row)
        {
            int column = 1;

            // The row's own task is appended to the list so a single loop sets indent and expander
            // for the row and for every task GetChildTasks returns.
            InTaskCollection tasks = Current.GetChildTasks(row);
            tasks.Add(Current.Tasks[row]);

            foreach (InTask task in tasks)
            {
                IgCell cell = WbsGrid.BodyPanel.Rows[task.Index].Cells[column];

                cell.Indent                 = task.Level;
                // The expander follows HasDirectChildTask, so the expander DownLevel forced onto
                // the parent again matches the restored data.
                cell.IsExpanderShowed       = task.HasDirectChildTask;
            }

            tasks.Clear();
            tasks = null;
        }

        #endregion
    }
}
