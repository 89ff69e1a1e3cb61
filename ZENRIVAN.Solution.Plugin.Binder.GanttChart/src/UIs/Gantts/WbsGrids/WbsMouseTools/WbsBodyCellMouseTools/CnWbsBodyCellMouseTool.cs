/*
 * Handles mouse input on WBS grid body cells. Each handler first unpacks the request through
 * GetArgument into the grid panel, the mouse event args and the WBS tool args, then acts on them.
 * A press makes the pressed cell active and redraws. A right-click outside column 0 shows the
 * args' context menu at the click point. A left double-click outside column 0 starts editing the
 * panel's active cell. MouseUndraggingBegin resets the cursor. Double-click editing works on the
 * active cell, which the press handler sets.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools.WbsBodyCellMouseTools
{
    using System;
    using System.Windows.Forms;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinFramework.Tools.MouseTools;
    using ZENRIVAN.General.WinFramework.Devices.Mouses;
    using ZENRIVAN.General.WinGridControl.Panels;
    using ZENRIVAN.General.WinGridControl.Cells;

    /// <summary>
    /// CnWbsBodyCellMouseToolクラスです。
    /// </summary>
    public class CnWbsBodyCellMouseTool : AnWbsGridMouseTool
    {
        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnWbsBodyCellMouseToolクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        public CnWbsBodyCellMouseTool()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CnWbsBodyCellMouseToolオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnWbsBodyCellMouseToolオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnWbsBodyCellMouseTool()
        {
            // The finalizer passes false, so TerminateInstance is skipped and only the base
            // cleanup runs.
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            // Explicit disposal runs TerminateInstance before the base class cleans up.
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        //## 機能

        protected override void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            // Initialized to null because C# requires ref arguments to be definitely assigned
            // before the call; the same pattern repeats in every handler.
            IgGridPanel panel = null;
            MouseEventArgs button = null;
            InWbsGridMouseToolArgs args = null;
            this.GetArgument(request, ref panel, ref button, ref args);

            request.Executant.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 指定したマウス ツール リクエストを使用して、マウス ツールのクリックを行います。
        /// </summary>
        /// <param name="mouseToolRequest">マウス ツールを要求するときに渡すデータを指定します。</param>
        /// <remarks>
        /// <para>
        /// 一番左の列以外で右クリックされた場合はコンテキストメニューを表示させます。
        /// </para>
        /// </remarks>
        protected override void MouseClickCore(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            IgGridPanel panel = null;
            MouseEventArgs button = null;
            InWbsGridMouseToolArgs args = null;
            this.GetArgument(request, ref panel, ref button, ref args);

            // Only the right button can open the menu; other buttons do nothing in this handler.
            if (CgMouseUtil.IsRightButton(button.Button))
            {
                // Example: a right-click on a cell in column 2 shows the menu at the click
                // location relative to panel.AsPanel; a right-click in column 0 shows nothing.
                int columnIndex = args.Cell.OwnerColumn.Index;
                if (columnIndex != 0)
                {
                    args.ContextMenuStrip.Show(panel.AsPanel, button.Location);
                }
            }
        }

        /// <summary>
        /// 指定したマウス ツール リクエストを使用して、マウスのボタンが押された時に発生します。
        /// </summary>
        /// <param name="mouseToolRequest">マウス ツールを要求するときに渡すデータを指定します。</param>
        protected override void MouseDownCore(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            IgGridPanel panel = null;
            MouseEventArgs button = null;
            InWbsGridMouseToolArgs args = null;
            this.GetArgument(request, ref panel, ref button, ref args);

            // Runs for any button, so a right press also makes the pressed cell active.
            panel.ActiveCell = args.Cell;
            // Redraw makes the change of active cell show right away.
            panel.Redraw();
        }

        protected override void MouseDoubleClickCore(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            IgGridPanel panel = null;
            MouseEventArgs button = null;
            InWbsGridMouseToolArgs args = null;
            this.GetArgument(request, ref panel, ref button, ref args);

            // Both conditions must hold: a right double-click, or a left one in column 0, starts
            // no edit.
            if (CgMouseUtil.IsLeftButton(button.Button) && args.Cell.OwnerColumn.Index != 0)
            {
                // Edits panel.ActiveCell rather than args.Cell; MouseDownCore sets the active cell
                // to the pressed cell, so the two normally match.
                panel.BeginEditActiveCell();
            }
        }

        private void InitializeInstance()
        {
        }

        private void TerminateInstance()
        {
        }
        //## プロパティ

        //## フィールド

        //## インターフェイスの実装
    }
}
