/*
 * Opens the license dialog as a modal child of the main MDI form and picks its mode from the
 * global license provider: a trial install gets the unregistered-key view, and every other install
 * gets the registered-key view. The run step resolves the executing main form through
 * CommandRequest.Executant and builds a CcLicenseForm. It shows the form with ShowDialog and
 * disposes it when the dialog closes. Undo and redo are switched off for the command at
 * construction.
 */
using System;
using System.Diagnostics;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Licenses;

using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Licenses;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands.LicenseCommands
{
    /// <summary>
    /// このクラスは、ライセンスコマンドクラスです。
    /// </summary>
    public class CcLicenseCommand : AcCommand
    {
        /// <summary>
        /// このコンストラクタでは、新しいインスタンスを初期化します。
        /// </summary>
        public CcLicenseCommand()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタでは、終了処理が行われることを保証します。
        /// </summary>
        ~CcLicenseCommand()
        {
            // The finalizer passes false, so DisposeCore skips TerminateInstance and only the base
            // cleanup runs.
            Dispose(false);
        }

        /// <summary>
        /// このメソッドでは、マネージリソースとアンマネージドリソースが破棄できます。
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースとアンマネージドリソースが破棄するかどうかに関する
        /// 論理値（ true は破棄、それ以外は false ）
        /// </param>
        protected override void DisposeCore(Boolean disposing)
        {
            // Instance cleanup runs only on explicit disposal, and the base call follows in every
            // case so its own cleanup is never skipped.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// このプロパティでは、実態を返します。
        /// </summary>
        private IcMdiMainForm Executant
        {
            // Casts the request's executant to IcMdiMainForm; an executant of any other type
            // throws InvalidCastException here.
            [DebuggerHidden]
            get { return (IcMdiMainForm)CommandRequest.Executant; }
        }

        /// <summary>
        /// このプロパティでは、実態の親フォームを返します。
        /// </summary>
        private System.Windows.Forms.Form ExecutantOwnerForm
        {
            [DebuggerHidden]
            get { return Executant.AsForm; }
        }

        /// <summary>
        /// このメソッドでは、コマンド実行核の処理を実行できます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、Execute メソッドから呼び出されます。<br/>
        /// </remarks>
        protected override void RunExecutionCore()
        {
            IgLicenseManager      licenseManager = CgLicenseManager.Global;
            // The provider is cast to IcLicenseProvider so that its IsTrial flag can be read; a
            // provider of another type throws at this cast.
            IcLicenseProvider     provider       = (IcLicenseProvider)licenseManager.Provider;

            // Registered is the default, and only a trial flag equal to true switches the dialog
            // to the unregistered-key state.
            EcLicenseState state = EcLicenseState.RegisteredKey;
            if (provider.IsTrial == true)
            {
                state = EcLicenseState.UnregisteredKey;
            }

            // The using block disposes the license form as soon as the modal dialog returns.
            using (IcLicenseForm form = new CcLicenseForm(state))
            {
                // The owner is the executant's form, so the dialog is modal over the main window.
                ShowDialog(ExecutantOwnerForm, form.AsForm);
            }
        }

        /// <summary>
        /// このメソッドでは、新しいインスタンスに関する初期化処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、コンストラクターから呼び出されます。<br/>
        /// </remarks>
        private void InitializeInstance()
        {
            // Cleared so that this command reports no undo or redo support.
            CanUndoRedo = false;
        }

        /// <summary>
        /// このメソッドでは、既存のインスタンスに関する終了処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、デストラクタ、 DisposeCore メソッドのものから呼
        /// び出されます。<br/>
        /// </remarks>
        private void TerminateInstance()
        {
        }
    }
}
