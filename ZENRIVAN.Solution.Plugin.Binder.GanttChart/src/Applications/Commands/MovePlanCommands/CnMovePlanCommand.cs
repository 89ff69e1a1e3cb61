/*
 * Applies a drag of a plan on the bar grid as an undoable edit to the Gantt document's current
 * state. The command takes everything from its request. The executant is cast to the Gantt chart.
 * The same command arguments are cast once to document arguments and once to mouse-tool arguments,
 * so the request must carry an object that satisfies both. Execution snapshots the current state,
 * then shifts the dragged plan and its linked plans by the column distance between the mouse-down
 * and mouse-up cells, and snapshots again on success. Undo and redo hand the document a clone of
 * the matching snapshot and then redraw the bar body.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.MovePlanMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MovePlanCommands
{
    public class CnMovePlanCommand
        : AcCommand
    {
        #region 定数
        /// <summary>
        ///  書式
        /// </summary>
        private const string _FORMAT_UNDOREDO = "\"No.{0}\" 計画移動";
        #endregion
        #region コンストラクタ・デストラクタ
        /** 
         * @brief デフォルトコンストラクタ
         * @note
         * @attention
         */
        public CnMovePlanCommand()
            : base()
        {
            this.InitializeInstance();
        }

        /** 
         * @brief デストラクタ
         * @note
         * @attention
         */
        ~CnMovePlanCommand()
        {
            this.Dispose(false);
        }

        /** 
         * @brief 管理リソース破棄処理
         * @param disposing true:解放対象有   false:解放対象無
         * @note
         * @attention
         *    なるべくこのメソッドはオーバーライドせず、Disposeメソッドはprotected virtualで定義すること。
         */
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion


        #region プロパティ
        /// <summary>
        /// 実行者
        /// </summary>
        private InGanttChart Executant
        {
            get
            {
                // The request's executant must be an InGanttChart, or this explicit cast throws
                // InvalidCastException; BarGrid and the undo and redo redraws all go through this
                // property.
                return (InGanttChart)this.CommandRequest.Executant;
            }
        }
        /// <summary>
        /// バーグリッド
        /// </summary>
        private InBarGrid BarGrid
        {
            get
            {
                return this.Executant.BarGrid;
            }
        }
        /// <summary>
        /// 実行者所属MDIチャイルドフォーム
        /// </summary>
        private Form ExecutantOwnerForm
        {
            get
            {
                return this.Executant.OwnerMdiChildForm.AsForm;
            }
        }

        /// <summary>
        /// ドキュメント
        /// </summary>
        private InGanttChartDocument Document
        {
            get
            {
                // The arguments are read from the request on every access, so the document always
                // matches the request this command is running.
                IgCommandArgs args0 = this.CommandRequest.CommandArgs;

                // ドキュメント要求引数キャスト
                IgCommandDocumentArgs args1 = (IgCommandDocumentArgs)args0;

                // ドキュメント
                var doc0 = (InGanttChartDocument)args1.Document;
                return doc0;
            }
        }
        /// <summary>
        /// 現在状態
        /// </summary>
        private InCurrent Current
        {
            get
            {
                return this.Document.Current;
            }
        }

        /// <summary>
        /// UndoRedo記録
        /// </summary>
        private InMovePlanStored Stored
        {
            get
            {
                // This cast relies on InitializeInstance having stored a CnMovePlanStored in
                // UndoRedoStored, and that record must be an InMovePlanStored.
                return (InMovePlanStored)this.UndoRedoStored;
            }
        }

        /// <summary>
        /// マウスツール
        /// </summary>
        private InMovePlanMouseTool MouseTool
        {
            get
            {
                IgCommandArgs args0 = this.CommandRequest.CommandArgs;
                // The arguments must also be mouse-tool arguments whose tool is the
                // InMovePlanMouseTool that recorded the down cell, the down plan and the up cell.
                IgCommandMouseToolArgs args1 = (IgCommandMouseToolArgs)args0;
                var tool0 = (InMovePlanMouseTool)args1.MouseTool;
                return tool0;
            }
        }
        #endregion


        #region 実装メソッド
        /// <summary> 
        /// コマンド実行 
        /// </summary> 
        protected override void RunExecutionCore()
        {
            #region 変数を取得
            // 行番号
            int index0 = this.MouseTool.DownCell.OwnerRow.Index + 1;
            #endregion
            #region 変更

            // 旧を記録
            this.StoreByOld();
            #endregion
            #region UNDO/REDO情報を出力
            // 作成用文字列
            this.UndoRedoText = string.Format(_FORMAT_UNDOREDO, index0);
            #endregion
            #region 移動
            // The old snapshot and the undo label are set before the move is tried, so both exist
            // even when the move is rejected. The label uses the 1-based row number, so a drag on
            // row index 4 reads No.5. Only a successful move records the new snapshot; a rejected
            // one marks the command Canceled.
            bool isValud0 = this.Move();
            if (isValud0 == true)
            {
                // 新を記録
                this.StoreByNew();
            }
            else
            {
                // キャンセル
                this.CommandResult = EgCommandResult.Canceled;
            }
            #endregion
        }

        /// <summary> 
        /// Undo実行 
        /// </summary> 
        protected override void RunUndoCore()
        {
            // Hands the document the result of Clone on the old snapshot, not the snapshot object
            // itself, then redraws the bar body so the grid shows the restored state.
            Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(Document));
            this.BarGrid.BodyPanel.Redraw();
        }

        /// <summary> 
        /// Redo実行 
        /// </summary> 
        protected override void RunRedoCore()
        {
            // Works the same way as undo, but uses the snapshot recorded after a successful move.
            Document.ReplaceCurrent(this.Stored.NewCurrent.Clone(Document));
            // 再描画
            this.BarGrid.BodyPanel.Redraw();
        }
        #endregion


        #region privateメソッド
        /** 
         * @brief インスタンス初期化処理
         * @param なし
         * @return なし
         * @note
         * @attention
         */
        private void InitializeInstance()
        {
            // Enables undo and creates a CnMovePlanStored record, which the Stored property reads
            // back through InMovePlanStored.
            this.UseWaitCursor = false;
            // Undo/Redo操作可能
            this.CanUndoRedo = true;

            // Undo/Redo記録生成
            this.UndoRedoStored = new CnMovePlanStored();
        }

        /** 
         * @brief インスタンス破棄処理
         * @param なし
         * @return なし
         * @note
         * @attention
         */
        private void TerminateInstance()
        {
        }

        /// <summary> 
        /// 移動 
        /// </summary> 
        /// <returns>戻り値</returns> 
        private bool Move()
        {
            // マウス選択セル
            InBarBodyCell downCell0 = this.MouseTool.DownCell;

            // マウスリリースセル
            InBarBodyCell upCell0 = this.MouseTool.UpCell;

            // マウス選択計画
            InPlan downPlan0 = this.MouseTool.DownPlan;


            // マウスダウン位置
            int downIndex0 = downCell0.OwnerColumn.Index;

            // マウスアップ位置
            int upIndex0 = upCell0.OwnerColumn.Index;

            // This is the column distance of the drag. Down in column 5 and up in column 8 gives
            // 3, a move to the right; up in column 2 gives -3, a move to the left. A distance of 0
            // changes nothing and returns false, so the caller cancels the command.
            int value0 = upIndex0 - downIndex0;
            bool isValid0 = false;
            if (value0 == 0)
            {
                return isValid0;
            }

            // The dragged plan moves as a group with the plans linked to it. It is added to the
            // list from GetLinkedPlans so that the checks and the move cover it too.
            List<InPlan> plans0 = this.Current.GetLinkedPlans(downPlan0);
            plans0.Add(downPlan0);
            // The sign picks the check: a negative distance goes to CanMoveLeftPlans, a positive
            // one to CanMoveRightPlans, and each is given the whole group and the signed distance.
            if (value0 < 0)
            {
                isValid0 = Current.CanMoveLeftPlans(plans0, value0);
            }
            else
            {
                isValid0 = Current.CanMoveRightPlans(plans0, value0);
            }

            // Nothing is changed unless the check passes; on a failed check this method returns
            // false without calling MovePlans.
            if (isValid0 == true)
            {
                // 値を適用
                Current.MovePlans(plans0, value0);
                // After the shift, CalculateParentGroups runs once for each moved plan's task
                // index, so a task holding several moved plans is recalculated once per plan.
                foreach (var plan0 in plans0)
                {
                    int taskIndex0 = plan0.OwnerBar.OwnerTask.Index;
                    Current.CalculateParentGroups(taskIndex0);
                }
            }
            plans0.Clear();
            plans0 = null;

            return isValid0;
        }
        #endregion

        #region privateメソッド
        /** 
         * @brief 現行を旧として記録
         * @param なし
         * @return なし
         * @note
         * @attention
         */
        private void StoreByOld()
        {
            // Taken before Move runs, so it holds the state the command found.
            this.Stored.OldCurrent = this.Document.Current.Clone(this.Document);
        }

        /** 
         * @brief 現行を新として記録
         * @param なし
         * @return なし
         * @note
         * @attention
         */
        private void StoreByNew()
        {
            // Taken only after Move has reported success.
            this.Stored.NewCurrent = this.Document.Current.Clone(this.Document);
        }
        #endregion
    }
}
