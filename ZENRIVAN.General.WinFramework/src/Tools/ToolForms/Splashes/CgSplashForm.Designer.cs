namespace ZENRIVAN.General.WinFramework.Tools.ToolForms.Splashes
{
    partial class CgSplashForm
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue、それ以外はfalse</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this._lblMessage = new System.Windows.Forms.Label();
            this._lblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _lblMessage
            // 
            this._lblMessage.BackColor = System.Drawing.Color.Transparent;
            this._lblMessage.Location = new System.Drawing.Point(41, 214);
            this._lblMessage.Name = "_lblMessage";
            this._lblMessage.Padding = new System.Windows.Forms.Padding(5);
            this._lblMessage.Size = new System.Drawing.Size(303, 61);
            this._lblMessage.TabIndex = 0;
            this._lblMessage.Text = "メッセージ";
            // 
            // _lblVersion
            // 
            this._lblVersion.BackColor = System.Drawing.Color.Transparent;
            this._lblVersion.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblVersion.Location = new System.Drawing.Point(38, 174);
            this._lblVersion.Name = "_lblVersion";
            this._lblVersion.Size = new System.Drawing.Size(306, 22);
            this._lblVersion.TabIndex = 3;
            this._lblVersion.Text = "Version 1.0.0.0";
            this._lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CgSplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(382, 282);
            this.ControlBox = false;
            this.Controls.Add(this._lblVersion);
            this.Controls.Add(this._lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CgSplashForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.CgSplashForm_Activated);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _lblMessage;
        private System.Windows.Forms.Label _lblVersion;
    }
}
