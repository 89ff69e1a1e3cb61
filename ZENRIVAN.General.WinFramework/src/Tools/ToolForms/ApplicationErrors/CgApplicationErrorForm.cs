/*
 * Modal error dialog: a white top panel shows three fixed lines of explanatory text, the centre
 * holds a read-only, scrollable, multi-line box for the error details, and the bottom holds a
 * single OK button. ShowForm sets the window title and message text, then blocks in ShowDialog
 * until the user presses OK or closes the window. The form also exposes IgDisposable.IsDisposed
 * through an explicit implementation that forwards to the form's own IsDisposed.
 */
using System;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Tools.ToolForms.ApplicationErrors
{
    /// <summary>
    /// アプリケーションエラーフォームクラス
    /// </summary>
    public class CgApplicationErrorForm
        : ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.CgDisposableForm
        , IgApplicationErrorForm
    {
        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        public CgApplicationErrorForm()
        {
            // InitializeInstance runs before InitializeComponent, so the controls do not exist yet
            // during it and must not be touched there.
            InitializeInstance();

            //デザイナメソッド
            InitializeComponent();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgApplicationErrorForm()
        {
            // The finalizer passes false to Dispose, marking cleanup that runs during
            // finalization.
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

        /// <summary>
        /// 閉じるボタンを押下した際の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void _btnOK_Click(object sender, System.EventArgs e)
        {
            // OK is the only result this dialog sets; setting DialogResult on a form shown with
            // ShowDialog already ends the modal loop, and Close then closes the form.
            DialogResult = DialogResult.OK;     //情報ダイアログはOKだけあれば良い
            this.Close();
        }


        //----------------------------------------------------------------------------------------------------
        // public 

        /// <summary>
        /// アプリケーションエラーフォームを表示します
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="message">メッセージ</param>
        public void ShowForm(string title, string message)
        {
            // A null title or message leaves the caption or the box empty, since the Text property
            // treats null as an empty string.
            this.Text = title;
            _txtMessage.Text = message;

            // Called without an owner and the result is not returned, so the caller cannot read
            // it; the form centres itself on the screen as set in InitializeComponent.
            ShowDialog();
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


        //====================================================================================================
        // デザイナ(コントロール)
        //====================================================================================================

        /// <summary>
        /// フォームインスタンス
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>上部パネル</summary>
        private System.Windows.Forms.Panel _pnlTop;
        
        /// <summary>下部パネル</summary>
        private System.Windows.Forms.Panel _pnlBottom;
        
        /// <summary>中央パネル</summary>
        private System.Windows.Forms.Panel _pnlCenter;
        
        /// <summary>区切り線1</summary>
        private System.Windows.Forms.Label _lblSeparator1;
        
        /// <summary>メッセージテキストボックス</summary>
        private System.Windows.Forms.TextBox _txtMessage;
        
        /// <summary>OKボタン</summary>
        private System.Windows.Forms.Button _btnOK;
        
        /// <summary>固定メッセージ3</summary>
        private System.Windows.Forms.Label _lblFixedMessage3;
        
        /// <summary>固定メッセージ2</summary>
        private System.Windows.Forms.Label _lblFixedMessage2;
        
        /// <summary>固定メッセージ1</summary>
        private System.Windows.Forms.Label _lblFixedMessage1;

        /// <summary>クリーンアップ</summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit dispose; the base class then
            // finishes its own cleanup.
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
            this._pnlTop = new System.Windows.Forms.Panel();
            this._lblFixedMessage3 = new System.Windows.Forms.Label();
            this._lblFixedMessage2 = new System.Windows.Forms.Label();
            this._lblFixedMessage1 = new System.Windows.Forms.Label();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlCenter = new System.Windows.Forms.Panel();
            this._txtMessage = new System.Windows.Forms.TextBox();
            this._lblSeparator1 = new System.Windows.Forms.Label();
            this._pnlTop.SuspendLayout();
            this._pnlBottom.SuspendLayout();
            this._pnlCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlTop
            // 
            this._pnlTop.BackColor = System.Drawing.Color.White;
            this._pnlTop.Controls.Add(this._lblFixedMessage3);
            this._pnlTop.Controls.Add(this._lblFixedMessage2);
            this._pnlTop.Controls.Add(this._lblFixedMessage1);
            this._pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTop.Location = new System.Drawing.Point(0, 0);
            this._pnlTop.Name = "_pnlTop";
            this._pnlTop.Size = new System.Drawing.Size(414, 60);
            this._pnlTop.TabIndex = 2;
            // 
            // _lblFixedMessage3
            // 
            this._lblFixedMessage3.AutoSize = true;
            this._lblFixedMessage3.Location = new System.Drawing.Point(21, 41);
            this._lblFixedMessage3.Name = "_lblFixedMessage3";
            this._lblFixedMessage3.Size = new System.Drawing.Size(206, 12);
            this._lblFixedMessage3.TabIndex = 7;
            this._lblFixedMessage3.Text = "※未保存のデータは、失われてしまいます。";
            // 
            // _lblFixedMessage2
            // 
            this._lblFixedMessage2.AutoSize = true;
            this._lblFixedMessage2.Location = new System.Drawing.Point(12, 24);
            this._lblFixedMessage2.Name = "_lblFixedMessage2";
            this._lblFixedMessage2.Size = new System.Drawing.Size(214, 12);
            this._lblFixedMessage2.TabIndex = 6;
            this._lblFixedMessage2.Text = "ご迷惑をおかけして誠に申し訳ございません。";
            // 
            // _lblFixedMessage1
            // 
            this._lblFixedMessage1.AutoSize = true;
            this._lblFixedMessage1.Location = new System.Drawing.Point(12, 9);
            this._lblFixedMessage1.Name = "_lblFixedMessage1";
            this._lblFixedMessage1.Size = new System.Drawing.Size(265, 12);
            this._lblFixedMessage1.TabIndex = 5;
            this._lblFixedMessage1.Text = "問題が発生したため、アプリケーションを終了いたします。";
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnOK);
            this._pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottom.Location = new System.Drawing.Point(0, 256);
            this._pnlBottom.Name = "_pnlBottom";
            this._pnlBottom.Size = new System.Drawing.Size(414, 32);
            this._pnlBottom.TabIndex = 3;
            // 
            // _btnOK
            // 
            this._btnOK.Location = new System.Drawing.Point(335, 4);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(75, 23);
            this._btnOK.TabIndex = 0;
            this._btnOK.Text = "OK";
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _pnlCenter
            // 
            this._pnlCenter.Controls.Add(this._txtMessage);
            this._pnlCenter.Controls.Add(this._lblSeparator1);
            this._pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlCenter.Location = new System.Drawing.Point(0, 60);
            this._pnlCenter.Name = "_pnlCenter";
            this._pnlCenter.Size = new System.Drawing.Size(414, 196);
            this._pnlCenter.TabIndex = 4;
            // 
            // _txtMessage
            // 
            this._txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtMessage.Location = new System.Drawing.Point(0, 2);
            this._txtMessage.Multiline = true;
            this._txtMessage.Name = "_txtMessage";
            this._txtMessage.ReadOnly = true;
            this._txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._txtMessage.Size = new System.Drawing.Size(414, 194);
            this._txtMessage.TabIndex = 1;
            this._txtMessage.TabStop = false;
            // 
            // _lblSeparator1
            // 
            this._lblSeparator1.BackColor = System.Drawing.Color.Silver;
            this._lblSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblSeparator1.Location = new System.Drawing.Point(0, 0);
            this._lblSeparator1.Name = "_lblSeparator1";
            this._lblSeparator1.Size = new System.Drawing.Size(414, 2);
            this._lblSeparator1.TabIndex = 0;
            // 
            // CgApplicationErrorForm
            // 
            this.AcceptButton = this._btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 288);
            this.Controls.Add(this._pnlCenter);
            this.Controls.Add(this._pnlBottom);
            this.Controls.Add(this._pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CgApplicationErrorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "アプリケーションエラー";
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this._pnlBottom.ResumeLayout(false);
            this._pnlCenter.ResumeLayout(false);
            this._pnlCenter.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Explicit implementation, so it is reached only through IgDisposable; this.IsDisposed
        /// inside resolves to the inherited form property, not back to this member, so there is no
        /// recursion.
        /// </summary>
        bool ZENRIVAN.General.ComFramework.SubClasses.Systems.IgDisposable.IsDisposed
        {
            get
            {
                return this.IsDisposed;
            }
        }
    }
}
