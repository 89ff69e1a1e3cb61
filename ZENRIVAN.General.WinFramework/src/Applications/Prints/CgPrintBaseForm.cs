/*
 * Modal base dialog for printing that keeps one print request. It derives the owner form,
 * PrintDocument, page settings, printer settings and print arguments from that request. The public
 * constructor stores the request before InitializeComponent runs, while the protected
 * parameterless one leaves it null. ShowForm opens the dialog over the owner found from the
 * request's Executant, and DisposeCore drops the request when disposing is true.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>印刷関連ベースフォーム</summary>
    public class CgPrintBaseForm : CgDisposableForm, IgPrintBaseForm
    {
        #region VARIABLE

        /// <summary>
        /// This is null until the public constructor runs and again after a disposing DisposeCore.
        /// The derived properties read through it without null checks.
        /// </summary>
        private IgPrintRequest _printRequest;
        private IContainer components = null;

        #endregion


        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// 印刷関連ベースフォームを生成します。
        /// </summary>
        protected CgPrintBaseForm()
        { InitializeComponent(); }

        /// <summary>
        /// 印刷関連ベースフォームを生成します。
        /// </summary>
        /// <param name="printRequest">印刷要求子情報</param>
        public CgPrintBaseForm(IgPrintRequest printRequest)
        {
            // Storing the request first puts it in place before the designer setup runs.
            InitializeInstance(printRequest);

            InitializeComponent();
        }


        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~CgPrintBaseForm()
        { Dispose(false); }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion


        #region PROPERTY

        /// <summary>有効な印刷要求子情報フラグ</summary>
        protected bool IsValidPrintRequest
        { get { return IsValidPrintRequestInternal(_printRequest); } }


        /// <summary>印刷要求子</summary>
        protected IgPrintRequest PrintRequest
        { get { return _printRequest; } }


        /// <summary>メインフォーム</summary>
        protected Form OwnerForm
        { get { return CgControlUtil.GetOwnerForm(this.PrintRequest.Executant); } }

        /// <summary>印刷文書</summary>
        protected System.Drawing.Printing.PrintDocument PrintDocument
        { get { return this.PrintRequest.PrintDocument; } }

        /// <summary>印刷ページ設定</summary>
        protected System.Drawing.Printing.PageSettings PageSettings
        { get { return this.PrintDocument.DefaultPageSettings; } }

        /// <summary>印刷設定</summary>
        protected System.Drawing.Printing.PrinterSettings PrinterSettings
        { get { return this.PrintDocument.PrinterSettings; } }

        /// <summary>印刷引数</summary>
        protected IgPrintArgs PrintArgs
        { get { return this.PrintRequest.PrintArgs; } }

        #endregion


        #region METHOD

        /// <summary>
        /// 印刷フォームを表示する。
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        public virtual DialogResult ShowForm()
        {
            // OwnerForm resolves the owner through CgControlUtil.GetOwnerForm on the request's
            // Executant, so PrintRequest must be set. The call blocks until the dialog closes and
            // then returns its result.
            var dialogResult = this.ShowDialog(this.OwnerForm);
            return dialogResult;
        }


        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="printRequest">印刷要求子</param>
        private void InitializeInstance(IgPrintRequest printRequest)
        {
            _printRequest = printRequest;
        }

        /// <summary>
        /// インスタンスを終了処理する
        /// </summary>
        private void TerminateInstance()
        {
            // This is reached only with disposing true. After it runs, the derived properties such
            // as PrintDocument must not be read.
            _printRequest = null;
        }


        #region ANOTHER METHOD

        /// <summary>
        /// 印刷要求子情報が有効か否か
        /// </summary>
        /// <param name="printRequest">印刷要求子情報</param>
        /// <returns>有効フラグ</returns>
        private bool IsValidPrintRequestInternal(IgPrintRequest printRequest)
        {
            // The nested ifs form one AND chain. The request, its Executant and its PrintArgs must
            // be non-null, PrintType must pass CgTypeUtil.HasType<IgPrint>, and PrintDocument must
            // pass CgInstanceUtil.IsAlived. Failing any one of these falls through to false.
            if (!CgInstanceUtil.IsNull(printRequest))
            if (!CgInstanceUtil.IsNull(printRequest.Executant))
            if (CgTypeUtil.HasType<IgPrint>(printRequest.PrintType))
            if (CgInstanceUtil.IsAlived(printRequest.PrintDocument))
            if (!CgInstanceUtil.IsNull(printRequest.PrintArgs))
            { return true; }
            return false;
        }

        #endregion

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-style cleanup releases the components container before the base Dispose
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // CgPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 268);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CgPrintForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プリント関連ベースフォーム";

            this.ResumeLayout(false);
        }

        #endregion
    }
}
