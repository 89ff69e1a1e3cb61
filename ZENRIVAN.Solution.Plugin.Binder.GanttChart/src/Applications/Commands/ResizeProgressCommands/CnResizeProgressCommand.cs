/*
 * Applies a drag of a plan's progress as an undoable edit to the Gantt document's current state.
 * It reads the chart, the document and the mouse tool from its request, and casts the same
 * arguments to both document and mouse-tool arguments. Execution first puts the progress rate back
 * to the value the tool recorded at mouse-down and snapshots that as the old state. It then sets
 * the rate the plan held on entry and snapshots the new state. If the two rates match, the command
 * is canceled. Undo and redo hand the document a clone of the matching snapshot and redraw the bar
 * body.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizeProgressMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizeProgressCommands
{
    public class CnResizeProgressCommand
        : AcCommand
    {
        #region 定数
        /// <summary>
        ///  書式
        /// </summary>
        private const string _FORMAT_UNDOREDO = "\"No.{0}\" 進捗変更";
        #endregion
        #region コンストラクタ・デストラクタ
        /** 
         * @brief デフォルトコンストラクタ
         * @note
         * @attention
         */
        public CnResizeProgressCommand()
            : base()
        {
            this.InitializeInstance();
        }

        /** 
         * @brief デストラクタ
         * @note
         * @attention
         */
        ~CnResizeProgressCommand()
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
                // InvalidCastException.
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
                // The same arguments object is cast to document arguments here and to mouse-tool
                // arguments in MouseTool, so it must satisfy both.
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
        private InResizeProgressStored Stored
        {
            get
            {
                // This cast relies on the CnResizeProgressStored record created in
                // InitializeInstance being an InResizeProgressStored.
                return (InResizeProgressStored)this.UndoRedoStored;
            }
        }

        /// <summary>
        /// マウスツール
        /// </summary>
        private InResizeProgressMouseTool MouseTool
        {
            get
            {
                IgCommandArgs args0 = this.CommandRequest.CommandArgs;

                // 引数_キャスト
                IgCommandMouseToolArgs args1 = (IgCommandMouseToolArgs)args0;

                // マウスツール
                var tool0 = (InResizeProgressMouseTool)args1.MouseTool;
                // The tool supplies the down plan and the progress value it recorded at
                // mouse-down, and both are read in RunExecutionCore.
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
            // マウス選択セル
            InBarBodyCell downCell0 = this.MouseTool.DownCell;

            // マウス選択計画
            InPlan downPlan0 = this.MouseTool.DownPlan;

            // マウス選択進捗
            int downProgressValue0 = this.MouseTool.DownProgressValue;

            // 進捗
            int progressRate0 = downPlan0.Progress.Rate;

            // 行番号
            int index0 = this.MouseTool.DownCell.OwnerRow.Index + 1;
            #endregion
            #region 変更

            // 現行-旧
            downPlan0.Progress.Rate = downProgressValue0;

            // 旧を記録
            this.StoreByOld();
            #endregion
            #region UNDO/REDO情報を出力
            // 作成用文字列
            this.UndoRedoText = string.Format(_FORMAT_UNDOREDO, index0);
            #endregion
            #region リサイズ
            // The order of steps matters. First the rate the plan holds on entry is read. Next the
            // rate is put back to the mouse-down value before StoreByOld, so the old snapshot
            // holds the pre-drag rate. Then Resize reapplies the rate that was read. Example: a
            // down value of 30 and a rate of 60 on entry give an old snapshot at 30, the rate set
            // back to 60, and a new snapshot at 60. A rate of 30 on entry makes Resize return
            // false, and the command is canceled. The undo label uses the 1-based row number.
            bool isValud0 = this.Resize(progressRate0);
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
            // itself, then redraws the bar body.
            Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(Document));
            // 再描画
            this.BarGrid.BodyPanel.Redraw();
        }

        /// <summary> 
        /// Redo実行 
        /// </summary> 
        protected override void RunRedoCore()
        {
            // Works the same way as undo, but uses the snapshot recorded after the rate was
            // changed.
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
            // Enables undo and creates a CnResizeProgressStored record, which the Stored property
            // casts to InResizeProgressStored.
            this.UseWaitCursor = false;
            // Undo/Redo操作可能
            this.CanUndoRedo = true;

            // Undo/Redo記録生成
            this.UndoRedoStored = new CnResizeProgressStored();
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
        /// リサイズ 
        /// </summary> 
        /// <returns>戻り値</returns> 
        private bool Resize(int value)
        {
            // マウス選択計画
            InPlan downPlan0 = this.MouseTool.DownPlan;

            // Returns false when the rate already equals the target, which leads the caller to
            // mark the command Canceled.
            bool isValid0 = downPlan0.Progress.Rate != value;
            if (isValid0 == true)
            {
                // 値を適用
                downPlan0.Progress.Rate = value;
            }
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
            // Runs after the rate has been reset to the mouse-down value, so it captures the
            // pre-drag rate.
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
            // Runs only when Resize has changed the rate.
            this.Stored.NewCurrent = this.Document.Current.Clone(this.Document);
        }
        #endregion
    }
}
