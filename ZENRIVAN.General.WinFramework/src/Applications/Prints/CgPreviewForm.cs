using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// プレビューフォームクラス
    /// </summary>
    public class CgPreviewForm
        : CgPrintBaseForm
    {
        //====================================================================================================
        // デザイナ(フォーム)
        //====================================================================================================

        /// <summary>
        /// フォームインスタンス
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        protected CgPreviewForm()
        {
            // This parameterless constructor sets up only the designer controls. No print request
            // is passed to the base.
            InitializeComponent();
        }

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        /// <param name="printRequest">印刷処理要求</param>
        public CgPreviewForm(IgPrintRequest printRequest)
            : base(printRequest)
        {
            // Instance state is set before InitializeComponent, so it already exists while the
            // designer code runs.
            InitializeInstance();

            //デザイナメソッド
            InitializeComponent();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgPreviewForm()
        {
            // With false, Dispose skips the designer components, since they may already have been
            // finalized.
            Dispose(false);
        }


        //====================================================================================================
        // プロパティ
        //====================================================================================================


        //====================================================================================================
        // メソッド
        //====================================================================================================

        //----------------------------------------------------------------------------------------------------
        // protected & internal 

        /// <summary>
        /// インスタンスの消滅処理を行います
        /// </summary>
        /// <param name="disposing">アンマネージ開放フラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            //アンマネージ開放が可能か判定
            if (disposing) {
                //インスタンスを終了する
                TerminateInstance();
            }

            //基底インスタンスを破棄する
            base.DisposeCore(disposing);
        }


        //----------------------------------------------------------------------------------------------------
        // public 

        /// <summary>
        /// フォームを表示します
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        public override DialogResult ShowForm()
        {
            // Cancel is what the caller gets if ShowDialog does not run, for example when it
            // throws.
            DialogResult result = DialogResult.Cancel;
            using (PrintPreviewDialog dialog = new PrintPreviewDialog()) {
                // CenterParent places the window relative to OwnerForm, which only shows once the
                // maximized window is restored.
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.WindowState = FormWindowState.Maximized;
                dialog.MinimizeBox = false;

                //印刷対象を印刷プレビューにセットする
                dialog.Document = PrintDocument;
                // ShowDialog blocks until the preview closes. The using block then disposes the
                // dialog, whatever the result.
                // Mono's preview leaves its own controller on the document (.NET puts the previous
                // one back), so it is put back here: else a later print only draws previews again.
                System.Drawing.Printing.PrintController controller = PrintDocument.PrintController;
                result = dialog.ShowDialog(OwnerForm);
                PrintDocument.PrintController = controller;
            }

            return result;
        }


        //----------------------------------------------------------------------------------------------------
        // private 

        /// <summary>
        /// インスタンスの初期化処理をシーケンスで行います
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスの終了処理をシーケンスで行います
        /// </summary>
        private void TerminateInstance()
        {
        }

        #region Windows Form Designer generated code
        /// <summary>クリーンアップ</summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            //ベースクラスの破棄処理を呼ぶ
            base.Dispose(disposing);
        }

        /// <summary>デザイナでのフォーム初期化処理</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CgPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 268);
            this.Name = "CgPreviewForm";
            this.Text = "プレビュー";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
