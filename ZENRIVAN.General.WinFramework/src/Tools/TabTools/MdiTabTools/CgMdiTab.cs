/*
 * MDI version of a tab that supplies its base with two panels: a page panel filling the remaining
 * area and a navigator panel docked on the right, 40 pixels wide. Disposal runs a
 * TerminateInstance hook only on explicit disposal, before the base cleanup.
 */
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.MdiTabTools
{
    /// <summary>
    /// Mdiタブクラスです。
    /// </summary>
    public class CgMdiTab : AgTab
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="ownerPanel">オーナーパネル</param>
        public CgMdiTab(Panel ownerPanel)
            : base(ownerPanel)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgMdiTab()
        {
            Dispose(false);
        }

        #endregion

        #region IDisposableメンバ

        protected override void DisposeCore(bool disposing)
        {
            // Skipped on the finalizer path, where disposing is false.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion
                
        protected override AgPagePanel CreatePagePanel()
        {
            AgPagePanel pagePanel = new CgMdiPagePanel();
            // Fill takes whatever space the other docked siblings leave in the parent.
            pagePanel.Dock = DockStyle.Fill;
            return pagePanel;
        }

        protected override AgNavigatorPanel CreateNavigatorPanel()
        {
            AgNavigatorPanel navigatorPanel = new CgMdiNavigatorPanel();
            navigatorPanel.Dock = DockStyle.Right;
            // Because the panel is docked right, only the width is set here; the height follows
            // the parent's client height.
            navigatorPanel.Width = 40;
            return navigatorPanel;
        }

        #region メソッド

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスを終了化します。
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
