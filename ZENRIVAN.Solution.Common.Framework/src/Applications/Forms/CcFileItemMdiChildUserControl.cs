/*
 * Provides the user-control base for file-item MDI child forms. It adds a typed view of the owner
 * form and a designer component container on top of CcMdiChildUserControl. Teardown runs through
 * two overrides: DisposeCore handles instance state and Dispose(bool) handles designer components,
 * and each hands on to its base after its own step.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
    /// <summary>
    /// ファイル項目 MDI 子フォームのユーザーコントロールクラスです。
    /// </summary>
    public class CcFileItemMdiChildUserControl : CcMdiChildUserControl, IcFileItemMdiChildUserControl
    {
        #region フィールド
        //--------------------------------------------
        // 部品
        //--------------------------------------------
        private IContainer components = null;
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CcFileItemMdiChildUserControl()
        {
            // InitializeInstance runs before the designer setup, so anything added there cannot
            // rely on the components container existing yet.
            this.InitializeInstance();
            this.InitializeComponent();
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcFileItemMdiChildUserControl()
        {
            // The finalizer path passes false, so neither TerminateInstance nor the components
            // container is touched from here.
            this.Dispose(false);
        }
        /// <summary>
        /// 保持インスタンスを破棄します。
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing) {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// オーナーの MDI 子フォームを取得します。
        /// </summary>
        public new IcFileItemMdiChildForm OwnerMdiChildForm
        {
            get
            {
                // This is a direct cast, so an owner that is not an IcFileItemMdiChildForm raises
                // InvalidCastException, while a null owner comes back as null.
                IcMdiChildForm mdiChildForm = base.OwnerMdiChildForm;
                return (IcFileItemMdiChildForm)mdiChildForm;
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }
        /// <summary>
        /// インスタンスを終期化します。
        /// </summary>
        private void TerminateInstance()
        {
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, never from the
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コードを変更できます。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
        #endregion
    }
}
