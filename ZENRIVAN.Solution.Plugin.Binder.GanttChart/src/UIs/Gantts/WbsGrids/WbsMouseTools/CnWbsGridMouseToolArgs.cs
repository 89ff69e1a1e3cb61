/*
 * Mouse tool arguments for the WBS grid that pair a cell with an optional ContextMenuStrip. The
 * cell goes to the AgGridMouseToolArgs base, and the menu is exposed read-only. The one-argument
 * constructor delegates with a null menu, so ContextMenuStrip is null for args built that way.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools
{
    using System.Windows.Forms;
    using ZENRIVAN.General.WinGridControl.Cells;
    using ZENRIVAN.General.WinGridControl.MouseTools;
    using ZENRIVAN.General.WinGridControl.Panels;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

    /// <summary>
    /// InWbsGridMouseToolArgsインターフェイスの既定の実装を提供するクラスです。
    /// </summary>
    public class CnWbsGridMouseToolArgs : AgGridMouseToolArgs, InWbsGridMouseToolArgs
    {
        //## コンストラクタ／デストラクタ

        public CnWbsGridMouseToolArgs(InWbsCell wbsCell)
            : this(wbsCell, null)
        {
        }

        /// <summary>
        /// The menu reference is stored as given, not copied, so the same instance is the one
        /// CnWbsBodyCellMouseTool shows on a right-click.
        /// </summary>
        public CnWbsGridMouseToolArgs(InWbsCell wbsCell, ContextMenuStrip contextMenuStrip)
            : base(wbsCell)
        {
            this.InitializeInstance(contextMenuStrip);
        }

        /// <summary>
        /// CnWbsGridMouseToolArgsクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        /// <summary>
        /// CnWbsGridMouseToolArgsオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnWbsGridMouseToolArgsオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnWbsGridMouseToolArgs()
        {
        }

        //## 機能

        //## プロパティ
        public ContextMenuStrip ContextMenuStrip
        {
            // Returns the menu from construction, possibly null; there is no setter.
            get { return _contextMenuStrip; }
        }

        //## フィールド
        ContextMenuStrip _contextMenuStrip;

        //## インターフェイスの実装
        private void InitializeInstance(ContextMenuStrip contextMenuStrip)
        {
            _contextMenuStrip = contextMenuStrip;
        }
    }
}
