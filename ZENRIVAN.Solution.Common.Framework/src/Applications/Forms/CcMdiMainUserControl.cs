/*
 * Base user control for the MDI main window that can find its owning main form and offers empty
 * configuration hooks. The constructor runs InitializeInstance and then InitializeComponent.
 * Cleanup is split between DisposeCore, which calls TerminateInstance on explicit disposal, and
 * the Windows Forms Dispose(bool), which releases the designer container. The finalizer goes
 * through Dispose(false).
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using System.ComponentModel;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
    //----------------------------------------------------------------------
    /// <summary>
    /// メインユーザコントロールクラスです。
    /// </summary>
    //----------------------------------------------------------------------
    public class CcMdiMainUserControl : CgCommandExecutableUserControl, IcMdiMainUserControl
    {
        #region - コンストラクタ・デストラクタ(Constructor & Destructor) -

        #region + メインユーザコントロールクラスコンストラクタ(CcMdiMainUserControl) +

        //------------------------------------------------------------------
        /// <summary>
        /// メインユーザコントロールクラスの新しいインスタンスを初期化します。
        /// </summary>
        //------------------------------------------------------------------
        public CcMdiMainUserControl()
        {
            // InitializeInstance runs before InitializeComponent, so it must not use the
            // components container, which is still null at that point.
            this.InitializeInstance();
            this.InitializeComponent();
        }

        #endregion

        #region + メインユーザコントロールクラスデストラクタ(~CcMdiMainUserControl) +

        //------------------------------------------------------------------
        /// <summary>
        /// メインユーザコントロールクラスの明示的なデストラクタです。
        /// </summary>
        //------------------------------------------------------------------
        ~CcMdiMainUserControl()
        {
            // False skips disposing the components container in Dispose below.
            this.Dispose(false);
        }

        #endregion

        #endregion

        #region - メソッド(Method) -

        #region + インスタンスを破棄する(DisposeCore) +

        /// <summary>
        /// TerminateInstance runs only on explicit disposal; the base cleanup runs in both cases.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region + インスタンスを初期化する(InitializeInstance) +

        private void InitializeInstance()
        {
        }

        #endregion

        #region + インスタンスを終了する(TerminateInstance) +

        private void TerminateInstance()
        {
        }

        #endregion

        #region + 構成オブジェクトを破棄する(Dispose) +

        /// <summary>
        /// Releases the designer container only when disposing is true and InitializeComponent has
        /// created it, then hands off to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region + メインフォームを取得する(OwnerMdiMainForm) +

        /// <summary>
        /// Gets the owning form from CgControlUtil.GetOwnerForm and casts it with `as`, so the
        /// result is null when that form is not an IcMdiMainForm.
        /// </summary>
        protected IcMdiMainForm OwnerMdiMainForm
        {
            get
            {
                Form ownerForm = CgControlUtil.GetOwnerForm(this);
                IcMdiMainForm ownerMdiMainForm = ownerForm as IcMdiMainForm;

                return ownerMdiMainForm;
            }
        }

        #endregion

        #region + コンフィグレーションを設定する(SetConfiguration) +

        /// <summary>
        /// Does nothing here; because it is public and virtual, derived controls can supply their
        /// own behaviour.
        /// </summary>
        public virtual void SetConfiguration()
        {
        }

        #endregion

        #region + コンフィグレーションを取得する(GetConfiguration) +

        /// <summary>
        /// Does nothing here; like SetConfiguration, it is open for derived controls to override.
        /// </summary>
        public virtual void GetConfiguration()
        {
        }

        #endregion

        #region + コンポーネントの初期化(InitializeComponent) +

        /// <summary>
        /// Creates the container that Dispose(bool) releases, and scales the control by font.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #endregion

        #region - 変数(Variable) -

        /// <summary>
        /// Null until InitializeComponent runs, which is why Dispose checks it before use.
        /// </summary>
        private IContainer components = null;

        #endregion
    }
}
