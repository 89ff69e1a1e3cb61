/*
 * Lets the user drag a plan bar sideways on the bar grid and turns the drop into the plan-move
 * command. A left press records the pointer's X, the cell under it and that cell's plan. Each left
 * drag over a cell moves the plan by the change in X since the last applied event and redraws the
 * panel. A left release over a cell records the drop cell and runs the command, which reads the
 * down cell, down plan and up cell back from this tool. A right click shows the grid's context
 * menu instead.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MovePlanCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.MovePlanMouseTools
{
    /** 
     * @file
     * @brief <b>[IgMouseTool実装]　計画移動_IgMouseTool</b>
     */
    /** 
     * @brief <c>[IgMouseTool実装]　計画移動_IgMouseTool</c>
     */
    public class CnMovePlanMouseTool
        : AdBarGridMouseTool, InMovePlanMouseTool
    {
        #region フィールド
        /// <summary>
        ///  前回座標_X
        /// </summary>
        private int _lastX;
        /// <summary>
        ///  ドラッグ開始セル
        /// </summary>
        private InBarBodyCell _downCell;
        /// <summary>
        ///  ドラッグ開始計画
        /// </summary>
        private InPlan _downPlan;
        /// <summary>
        ///  ドラッグ終了セル
        /// </summary>
        private InBarBodyCell _upCell;
        #endregion

        /// <summary>
        ///  ダウンセル
        /// </summary>
        public InBarBodyCell DownCell
        {
            // This cell is set on a left mouse-down, and the move command reads its column as the
            // start of the drag.
            get { return _downCell; }
        }

        /// <summary>
        ///  ダウン計画
        /// </summary>
        public InPlan DownPlan
        {
            // This is the plan under the pointer at mouse-down. It is shifted during the drag, and
            // the command moves it together with its linked plans.
            get { return _downPlan; }
        }

        /// <summary>
        ///  アップセル
        /// </summary>
        public InBarBodyCell UpCell
        {
            // Set only when a left release lands on a cell, just before the command runs.
            get { return _upCell; }
        }
        #region コンストラクタ・デストラクタ

        /** 
         * @brief デフォルト・コンストラクタ
         */
        public CnMovePlanMouseTool()
            : base()
        {
            // This clears the cell and plan fields; _lastX keeps its default of 0 until the first
            // left press.
            this.InitializeInstance();
        }

        /** 
         * @brief デストラクタ
         */
        ~CnMovePlanMouseTool()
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


        #region プロパティメソッド
        #endregion


        #region イベント通知メソッド
        /** 
         * @brief マウスツール開始要求（マウスムーブ開始直後）
         * @param[in] mouseToolRequest:マウスツール要求
         * @note
         * @attention
         */
        protected override void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
        {
            #region ポインタ
            IgMouseToolRequest request0 = mouseToolRequest;
            // 後始末する必要があるアイテム
            IgGridPanel panel0 = null;
            MouseEventArgs args0 = null;
            InBarGridMouseToolArgs args1 = null;
            #endregion

            #region 引数を抽出
            // GetArgument fills the panel, the raw mouse arguments and the grid arguments from the
            // request. Here only the executant's cursor is then set, to the arrow.
            this.GetArgument(request0, ref panel0, ref args0, ref args1);
            #endregion

            #region 子要素の取得
            #endregion

            // カーソル
            request0.Executant.Cursor = Cursors.Arrow;
        }

        /** 
         * @brief マウスダウンユーザー処理
         * @param[in] mouseToolRequest:マウスツール要求
         * @note
         * @attention
         */
        protected override void MouseDownCore(IgMouseToolRequest mouseToolRequest)
        {
            #region ポインタ
            IgMouseToolRequest request0 = mouseToolRequest;
            // 後始末する必要のないアイテム
            // 後始末する必要があるアイテム
            IgGridPanel panel0 = null;
            MouseEventArgs args0 = null;
            InBarGridMouseToolArgs args1 = null;
            #endregion

            #region 引数を抽出
            this.GetArgument(request0, ref panel0, ref args0, ref args1);
            #endregion

            #region 子要素の取得
            #endregion

            // Only the left button starts a drag; any other button leaves the cell and plan
            // recorded by an earlier drag in place.
            if (CgMouseUtil.IsLeftButton(args0.Button) == true)
            {
                // マウスダウン座標の記録
                _lastX = args0.X;
                // セル
                _downCell = (InBarBodyCell)args1.Cell;
                // 計画
                _downPlan = args1.Plan;
            }
        }

        /** 
         * @brief マウスドラッグユーザー処理
         * @param[in] mouseToolRequest:マウスツール要求
         * @note
         * @attention
         */
        protected override void MouseDraggingCore(IgMouseToolRequest mouseToolRequest)
        {
            #region ポインタ
            IgMouseToolRequest request0 = mouseToolRequest;
            // 後始末する必要のないアイテム
            // 後始末する必要があるアイテム
            IgGridPanel panel0 = null;
            MouseEventArgs args0 = null;
            InBarGridMouseToolArgs args1 = null;
            #endregion

            #region 引数を抽出
            this.GetArgument(request0, ref panel0, ref args0, ref args1);
            #endregion

            #region 子要素の取得
            #endregion

            // Moves are applied only while the left button is reported and the pointer is over a
            // cell. A move outside a cell does not update _lastX, so the next move over a cell
            // covers the whole distance since the last applied one.
            if (CgMouseUtil.IsLeftButton(args0.Button) == true)
            {
                // Example: a press at X 100 followed by events at 104 and 110 moves the plan by 4
                // and then by 6, and _lastX ends at 110.
                if (CgInstanceUtil.IsAlived(args1.Cell) == true)
                {
                    // 差分値を取得
                    int difference0 = args0.X - _lastX;

                    // 現在の図形を移動
                    _downPlan.Move(difference0, 0);
                    // The panel is redrawn so the plan shows at its shifted place while the button
                    // is still held.
                    panel0.Redraw();
                    // 直前座標の記録
                    _lastX = args0.X;
                }
            }
        }

        /** 
         * @brief マウスアップユーザー処理
         * @param[in] mouseToolRequest:マウスツール要求
         * @note
         * @attention
         */
        protected override void MouseUpCore(IgMouseToolRequest mouseToolRequest)
        {
            #region ポインタ
            IgMouseToolRequest request0 = mouseToolRequest;
            // 後始末する必要のないアイテム
            // 後始末する必要があるアイテム
            IgGridPanel panel0 = null;
            MouseEventArgs args0 = null;
            InBarGridMouseToolArgs args1 = null;
            #endregion

            #region 引数を抽出
            this.GetArgument(request0, ref panel0, ref args0, ref args1);
            #endregion

            #region 子要素の取得
            #endregion

            // After any left release the panel is redrawn, whether or not the command ran.
            if (CgMouseUtil.IsLeftButton(args0.Button) == true)
            {
                // A release outside a cell runs no command, and _upCell keeps whatever value it
                // had before. The key passed below is the one ExecuteCommandCore maps to
                // ExecuteMovePlanCommand.
                if (CgInstanceUtil.IsAlived(args1.Cell) == true)
                {
                    // 終了セル
                    _upCell = (InBarBodyCell)args1.Cell;

                    // コマンドキーを取得
                    string commandKey0 = "GANTT_CHART_COMMAND_KEY_MOVE_PLAN";

                    // コマンドを実行
                    this.ExecuteCommand(commandKey0);
                }
                panel0.Redraw();
            }
        }

        /** 
         * @brief マウスクリックユーザー処理
         * @param[in] mouseToolRequest:マウスツール要求
         * @note
         * @attention
         */
        protected override void MouseClickCore(IgMouseToolRequest mouseToolRequest)
        {
            #region ポインタ
            IgMouseToolRequest request0 = mouseToolRequest;
            // 後始末する必要のないアイテム
            IgGridPanel panel0 = null;
            MouseEventArgs args0 = null;
            InBarGridMouseToolArgs args1 = null;
            #endregion

            #region 引数を抽出
            this.GetArgument(request0, ref panel0, ref args0, ref args1);
            #endregion

            #region 子要素の取得
            #endregion

            // 右クリックならコンテキストメニューを表示
            if (CgMouseUtil.IsRightButton(args0.Button) == true)
            {
                // The menu comes from the grid arguments and opens at the click point, which is
                // given in the panel's client coordinates.
                args1.ContextMenuStrip.Show(panel0.AsPanel, args0.Location);
            }
        }
        #endregion


        #region protectedメソッド

        /** 
         * @brief コマンド実行処理
         * @param[in] key コマンドキー
         * @return アクション
         * @note
         * @attention
         */
        protected override EgActions ExecuteCommandCore(string key)
        {
            #region アポイント
            // Stays None for any key that the switch does not handle.
            EgActions ret0 = EgActions.None;
            #endregion

            // Unknown keys are logged and return None, so the owning form has nothing to
            // update.
            switch (key)
            {
            case("GANTT_CHART_COMMAND_KEY_MOVE_PLAN"):
                // ExecuteMovePlanCommand builds a request and runs it through
                // CgCommandManager.Global. The request has the owning Gantt chart as executant,
                // CnGanttChartCommandProvider as instance type and CnMovePlanCommand as command
                // type. Its mouse-tool arguments hold the chart's document and this tool.
                ret0 = ExecuteMovePlanCommand();
                break;
            default:
                string function0 = "ExecuteCommandCore()";
                CgDebugUtil.WriteUnhandledCase(this, function0, key);
                break;
            }
            return ret0;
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
            #region フィールド
            // ドラッグ開始セル
            _downCell = null;
            // ドラッグ開始計画
            _downPlan = null;
            // ドラッグ終了セル
            _upCell = null;
            #endregion
            #region プロパティ
            #endregion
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
            #region プロパティ
            #endregion
            #region フィールド
            // ドラッグ開始セル
            _downCell = null;
            // ドラッグ開始計画
            _downPlan = null;
            // ドラッグ終了セル
            _upCell = null;
            #endregion
        }

        /** 
         * @brief 計画移動コマンド実行
         * @return アクション
         * @note
         * @attention
         */
        private EgActions ExecuteMovePlanCommand()
        {
            #region キャスト

            // インスタンス型
            Type instanceType0 = typeof(CnGanttChartCommandProvider);
            #endregion
            #region 引数を生成

            // コマンド種別
            Type commandType0 = typeof(CnMovePlanCommand);

            // コマンド引数
            IgCommandMouseToolArgs args0 = new CgCommandMouseToolArgs(this.OwnerGanttChart.Document, this);

            // コマンド要求
            IgCommandRequest commandRequest0 = new CgCommandRequest(this.OwnerGanttChart, instanceType0, commandType0, false, args0);
            #endregion
            #region 実行
            // 実行
            EgCommandResult result0 = CgCommandManager.Global.Execute(commandRequest0);
            #endregion


            #region 戻り値を取得
            // 戻り値を取得
            EgActions ret0 = EgActions.None;

            // 更新された場合は、レイアウト更新
            if (result0 == EgCommandResult.Succeeded)
            {
                // The move runs as an undoable command. Only a succeeded result asks the form to
                // update its menus (Undo/Redo); a cancelled move returns None.
                ret0 = EgActions.UpdateStripItems;
            }
            #endregion
            // Returns UpdateStripItems only for a Succeeded result, and None for any other result.
            return ret0;
        }
        #endregion
    }
}
