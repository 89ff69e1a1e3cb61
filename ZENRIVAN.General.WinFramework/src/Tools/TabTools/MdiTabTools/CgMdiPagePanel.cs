/*
 * Page panel for MDI tabs whose only specialization is that CreatePage wraps each tab target in a
 * CgMdiPage. Disposal follows the base pattern, with a TerminateInstance hook that runs only on
 * explicit disposal.
 */
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.MdiTabTools
{
    /// <summary>
    /// ページパネルクラスです。
    /// </summary>
    public class CgMdiPagePanel : AgPagePanel
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgMdiPagePanel()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgMdiPagePanel()
        {
            Dispose(false);
        }

        #endregion

        protected override void DisposeCore(bool disposing)
        {
            // TerminateInstance is skipped when called from the finalizer, where disposing is
            // false.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// Each page built here receives the target it will show at construction.
        /// </summary>
        protected override IgPage CreatePage(IgTabable target)
        {
            return new CgMdiPage(target);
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
