/*
 * Sets up the grid's body area. The panel scrolls both by row and by column, and it registers two
 * mouse tool builders: the body-cell builder first, then the grid default builder. Its row and
 * column factories create body rows and columns bound to this panel, and the base panel calls
 * them. The initialization and termination hooks are empty, so disposal reduces to the base
 * cleanup.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.MouseTools.BodyCellMouseTools;
using ZENRIVAN.General.WinGridControl.MouseTools.GridDefaultMouseTools;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinGridControl.Panels
{
    /// <summary>
    /// Body部のパネルを管理するクラスです。
    /// </summary>
    public class CgBodyPanel : CgGridPanel, IgBodyPanel
    {
        #region インスタンス初期化・開放
        /// <summary>
        /// <see cref="CgBodyPanel"/>の新しいインスタンスを初期化します。
        /// </summary>
        public CgBodyPanel()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// ファイナライザです。
        /// </summary>
        ~CgBodyPanel()
        {
            // The finalizer passes false, so DisposeCore skips TerminateInstance.
            this.Dispose(false);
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
        /// <summary>
        /// 行方向のスクロールが可能かを取得します。
        /// </summary>
        protected override bool CanRowScroll
        {
            // The body always allows row scrolling.
            get { return true; }
        }

        /// <summary>
        /// 列方向のスクロールが可能かを取得します。
        /// </summary>
        protected override bool CanColumnScroll
        {
            // The body always allows column scrolling.
            get { return true; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// マウスビルダの登録を行います。
        /// </summary>
        protected override void RegistMouseBuilder()
        {
            // The builders are added in this order, with the body-cell builder ahead of the grid
            // default builder.
            this.AddMouseToolBuilder(new CgBodyCellMouseToolBuilder());
            this.AddMouseToolBuilder(new CgGridDefaultMouseToolBuilder());
        }

        /// <summary>
        /// 行インスタンスを作成します。
        /// </summary>
        /// <returns>行インスタンス</returns>
        protected override IgRow CreateRow()
        {
            // Each new row receives this panel as its owner.
            return new CgBodyRow(this);
        }

        /// <summary>
        /// 列インスタンスを作成します。
        /// </summary>
        /// <returns>列インスタンス</returns>
        protected override IgColumn CreateColumn()
        {
            // Each new column receives this panel as its owner.
            return new CgBodyColumn(this);
        }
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
