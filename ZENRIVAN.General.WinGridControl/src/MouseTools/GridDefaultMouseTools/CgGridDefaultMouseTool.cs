/*
 * Provides the grid panel's fallback mouse behaviour. While no drag is in progress, it resets the
 * cursor of the requesting control to the arrow. Its initialization and termination hooks are
 * empty, so disposal does nothing beyond the base cleanup.
 */
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinGridControl.MouseTools.GridDefaultMouseTools
{
    /// <summary>
    /// グリッドの標準操作アクティベータクラスです。
    /// </summary>
    public class CgGridDefaultMouseTool : AgGridMouseTool
    {
        #region インスタンス初期化・開放
        /// <summary>
        /// <see cref="CgGridDefaultMouseTool"/>の新しいインスタンスを初期化します。
        /// </summary>
        public CgGridDefaultMouseTool()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// ファイナライザです。
        /// </summary>
        ~CgGridDefaultMouseTool()
        {
            // The finalizer passes false, so DisposeCore skips TerminateInstance.
            base.Dispose(false);
        }

        /// <summary>
        /// 管理／非管理リソースの開放処理を行います。
        /// </summary>
        /// <param name="disposing">非管理リソース開放の場合はfalse、それ以外はtrue。</param>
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
        #endregion

        #region メソッド
        #region 初期化処理
        #endregion
        #region 操作ハンドル処理
        /// <summary>
        /// ドラッグ操作中以外の時に呼び出されます。
        /// </summary>
        /// <param name="mouseToolRequest">操作アクティベート要求</param>
        protected override void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;

            IgGridPanel gridPanel = null;
            MouseEventArgs mouseArgs = null;
            IgGridMouseToolArgs args = null;

            // GetArgument fills the panel, the mouse arguments and the grid tool arguments through
            // the ref parameters.
            this.GetArgument(request, ref gridPanel, ref mouseArgs, ref args);

            // Runs on each non-drag begin this tool receives, so the executant's cursor returns to
            // the arrow whatever an earlier tool set.
            request.Executant.Cursor = Cursors.Arrow;
        }
        #endregion
        #region 終了処理
        #endregion
        #endregion

        #region イベント
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスを終了処理を行います。
        /// </summary>
        private void TerminateInstance()
        {
        }
        #endregion
    }
}
