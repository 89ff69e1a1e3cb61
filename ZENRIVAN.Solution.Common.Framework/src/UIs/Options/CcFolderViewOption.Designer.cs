using System;
using System.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Options
{
    /// <summary>
    /// フォルダビューのオプションを設定するための基底クラスです。
    /// このクラスは継承できます。
    /// </summary>
    public partial class CcFolderViewOption : CcOptionUserControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._btnDataFileSelection = new System.Windows.Forms.Button();
            this._txtDataFile = new System.Windows.Forms.TextBox();
            this._lblDataFile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _btnDataFileSelection
            // 
            this._btnDataFileSelection.Location = new System.Drawing.Point(350, 15);
            this._btnDataFileSelection.Name = "_btnDataFileSelection";
            this._btnDataFileSelection.Size = new System.Drawing.Size(26, 23);
            this._btnDataFileSelection.TabIndex = 2;
            this._btnDataFileSelection.Text = "...";
            this._btnDataFileSelection.Click += new System.EventHandler(this._btnDataFileSelection_Click);
            // 
            // _txtDataFile
            // 
            this._txtDataFile.Location = new System.Drawing.Point(3, 17);
            this._txtDataFile.Name = "_txtDataFile";
            this._txtDataFile.ReadOnly = true;
            this._txtDataFile.Size = new System.Drawing.Size(344, 19);
            this._txtDataFile.TabIndex = 1;
            this._txtDataFile.TabStop = false;
            // 
            // _lblDataFile
            // 
            this._lblDataFile.AutoSize = true;
            this._lblDataFile.Location = new System.Drawing.Point(2, 2);
            this._lblDataFile.Name = "_lblDataFile";
            this._lblDataFile.Size = new System.Drawing.Size(67, 12);
            this._lblDataFile.TabIndex = 0;
            this._lblDataFile.Text = "データファイル";
            // 
            // CcFolderViewOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btnDataFileSelection);
            this.Controls.Add(this._txtDataFile);
            this.Controls.Add(this._lblDataFile);
            this.Name = "CcFolderViewOption";
            this.Size = new System.Drawing.Size(380, 405);
            this.Load += new System.EventHandler(this.CcFolderViewOption_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _btnDataFileSelection;
        private System.Windows.Forms.TextBox _txtDataFile;
        private System.Windows.Forms.Label _lblDataFile;
    }
}
