using ZENRIVAN.Solution.Common.Framework.Properties;
using System.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Versions
{
	public partial class CcVersionForm
	{
		private System.ComponentModel.IContainer components;
		private Label _lblCopyright;
		private PictureBox _pbTitle;
		private Label _lblVersionTitle;
		private Label _lblVersion;
		private Label _lblLicenseKeyTitle;
		private Button _btnOk;
		private Label _lblPeriodTitle;
		private Label _lblPeriod;
		private Label _lblUrlTitle;
		private Label _lblMailTitle;
		private LinkLabel _llUrl;
		private LinkLabel _llMail;
		private Label _lblLicenseState;
		private Label _lblLicenseStateTitle;
		private TextBox _txtLicenseKey;

		/// <summary>使用されているすべてのリソースをクリーンアップします。</summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ で生成されたコードはこちら

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CcVersionForm));
			this._lblCopyright = new System.Windows.Forms.Label();
			this._pbTitle = new System.Windows.Forms.PictureBox();
			this._lblVersionTitle = new System.Windows.Forms.Label();
			this._lblVersion = new System.Windows.Forms.Label();
			this._lblLicenseKeyTitle = new System.Windows.Forms.Label();
			this._btnOk = new System.Windows.Forms.Button();
			this._lblPeriodTitle = new System.Windows.Forms.Label();
			this._lblPeriod = new System.Windows.Forms.Label();
			this._lblUrlTitle = new System.Windows.Forms.Label();
			this._lblMailTitle = new System.Windows.Forms.Label();
			this._llUrl = new System.Windows.Forms.LinkLabel();
			this._llMail = new System.Windows.Forms.LinkLabel();
			this._lblLicenseState = new System.Windows.Forms.Label();
			this._lblLicenseStateTitle = new System.Windows.Forms.Label();
			this._txtLicenseKey = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this._pbTitle)).BeginInit();
			this.SuspendLayout();
			//
			// _lblCopyright
			//
			this._lblCopyright.BackColor = System.Drawing.Color.LightGray;
			this._lblCopyright.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblCopyright.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._lblCopyright.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this._lblCopyright.ForeColor = System.Drawing.Color.Black;
			this._lblCopyright.Location = new System.Drawing.Point(0, 196);
			this._lblCopyright.Name = "_lblCopyright";
			this._lblCopyright.Size = new System.Drawing.Size(365, 23);
			this._lblCopyright.TabIndex = 13;
			this._lblCopyright.Text = "Copyright (C) 2006 - 2009 QuariVio All rights reserved.";
			this._lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// _pbTitle
			//
			this._pbTitle.BackColor = System.Drawing.Color.White;
			this._pbTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("_pbTitle.Image")));
			this._pbTitle.Location = new System.Drawing.Point(0, 0);
			this._pbTitle.Name = "_pbTitle";
			this._pbTitle.Size = new System.Drawing.Size(366, 41);
			this._pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._pbTitle.TabIndex = 3;
			this._pbTitle.TabStop = false;
			//
			// _lblVersionTitle
			//
			this._lblVersionTitle.AutoSize = true;
			this._lblVersionTitle.Location = new System.Drawing.Point(34, 56);
			this._lblVersionTitle.Name = "_lblVersionTitle";
			this._lblVersionTitle.Size = new System.Drawing.Size(60, 12);
			this._lblVersionTitle.TabIndex = 1;
			this._lblVersionTitle.Text = "バージョン ：";
			this._lblVersionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// _lblVersion
			//
			this._lblVersion.AutoSize = true;
			this._lblVersion.Location = new System.Drawing.Point(98, 56);
			this._lblVersion.Name = "_lblVersion";
			this._lblVersion.Size = new System.Drawing.Size(57, 12);
			this._lblVersion.TabIndex = 2;
			this._lblVersion.Text = "999.999.99";
			this._lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// _lblLicenseKeyTitle
			//
			this._lblLicenseKeyTitle.AutoSize = true;
			this._lblLicenseKeyTitle.Location = new System.Drawing.Point(14, 100);
			this._lblLicenseKeyTitle.Name = "_lblLicenseKeyTitle";
			this._lblLicenseKeyTitle.Size = new System.Drawing.Size(80, 12);
			this._lblLicenseKeyTitle.TabIndex = 5;
			this._lblLicenseKeyTitle.Text = "ライセンスキー ：";
			this._lblLicenseKeyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// _btnOk
			//
			this._btnOk.Location = new System.Drawing.Point(288, 170);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size(75, 23);
			this._btnOk.TabIndex = 0;
			this._btnOk.Text = "OK";
			this._btnOk.UseVisualStyleBackColor = true;
			this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
			//
			// _lblPeriodTitle
			//
			this._lblPeriodTitle.AutoSize = true;
			this._lblPeriodTitle.Location = new System.Drawing.Point(31, 122);
			this._lblPeriodTitle.Name = "_lblPeriodTitle";
			this._lblPeriodTitle.Size = new System.Drawing.Size(63, 12);
			this._lblPeriodTitle.TabIndex = 7;
			this._lblPeriodTitle.Text = "評価期間 ：";
			this._lblPeriodTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// _lblPeriod
			//
			this._lblPeriod.AutoSize = true;
			this._lblPeriod.Location = new System.Drawing.Point(99, 122);
			this._lblPeriod.Name = "_lblPeriod";
			this._lblPeriod.Size = new System.Drawing.Size(145, 12);
			this._lblPeriod.TabIndex = 8;
			this._lblPeriod.Text = "9999/99/99 ～ 9999/99/99";
			this._lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// _lblUrlTitle
			//
			this._lblUrlTitle.AutoSize = true;
			this._lblUrlTitle.Location = new System.Drawing.Point(57, 144);
			this._lblUrlTitle.Name = "_lblUrlTitle";
			this._lblUrlTitle.Size = new System.Drawing.Size(37, 12);
			this._lblUrlTitle.TabIndex = 9;
			this._lblUrlTitle.Text = "URL ：";
			this._lblUrlTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// _lblMailTitle
			//
			this._lblMailTitle.AutoSize = true;
			this._lblMailTitle.Location = new System.Drawing.Point(58, 166);
			this._lblMailTitle.Name = "_lblMailTitle";
			this._lblMailTitle.Size = new System.Drawing.Size(36, 12);
			this._lblMailTitle.TabIndex = 11;
			this._lblMailTitle.Text = "Mail ：";
			this._lblMailTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// _llUrl
			//
			this._llUrl.AutoSize = true;
			this._llUrl.Location = new System.Drawing.Point(99, 144);
			this._llUrl.Name = "_llUrl";
			this._llUrl.Size = new System.Drawing.Size(142, 12);
			this._llUrl.TabIndex = 10;
			this._llUrl.TabStop = true;
			this._llUrl.Text = "http://www.quarivio.example/";
			this._llUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._llUrl.VisitedLinkColor = System.Drawing.Color.Blue;
			this._llUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llUrl_LinkClicked);
			//
			// _llMail
			//
			this._llMail.AutoSize = true;
			this._llMail.Location = new System.Drawing.Point(99, 166);
			this._llMail.Name = "_llMail";
			this._llMail.Size = new System.Drawing.Size(150, 12);
			this._llMail.TabIndex = 12;
			this._llMail.TabStop = true;
			this._llMail.Text = "projectbinder@quarivio.example";
			this._llMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._llMail.VisitedLinkColor = System.Drawing.Color.Blue;
			this._llMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llMail_LinkClicked);
			//
			// _lblLicenseState
			//
			this._lblLicenseState.AutoSize = true;
			this._lblLicenseState.Location = new System.Drawing.Point(98, 78);
			this._lblLicenseState.Name = "_lblLicenseState";
			this._lblLicenseState.Size = new System.Drawing.Size(89, 12);
			this._lblLicenseState.TabIndex = 4;
			this._lblLicenseState.Text = "未登録 (評価版)";
			this._lblLicenseState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// _lblLicenseStateTitle
			//
			this._lblLicenseStateTitle.AutoSize = true;
			this._lblLicenseStateTitle.Location = new System.Drawing.Point(10, 78);
			this._lblLicenseStateTitle.Name = "_lblLicenseStateTitle";
			this._lblLicenseStateTitle.Size = new System.Drawing.Size(84, 12);
			this._lblLicenseStateTitle.TabIndex = 3;
			this._lblLicenseStateTitle.Text = "ライセンス状態 ：";
			this._lblLicenseStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// _txtLicenseKey
			//
			this._txtLicenseKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtLicenseKey.Location = new System.Drawing.Point(98, 100);
			this._txtLicenseKey.Name = "_txtLicenseKey";
			this._txtLicenseKey.ReadOnly = true;
			this._txtLicenseKey.Size = new System.Drawing.Size(241, 12);
			this._txtLicenseKey.TabIndex = 6;
			this._txtLicenseKey.TabStop = false;
			this._txtLicenseKey.Text = "12345678901234567890123456789012";
			//
			// CcVersionForm
			//
			this.AcceptButton = this._btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(365, 219);
			this.Controls.Add(this._txtLicenseKey);
			this.Controls.Add(this._lblLicenseState);
			this.Controls.Add(this._lblLicenseStateTitle);
			this.Controls.Add(this._llMail);
			this.Controls.Add(this._llUrl);
			this.Controls.Add(this._lblMailTitle);
			this.Controls.Add(this._lblUrlTitle);
			this.Controls.Add(this._lblPeriod);
			this.Controls.Add(this._lblPeriodTitle);
			this.Controls.Add(this._btnOk);
			this.Controls.Add(this._lblLicenseKeyTitle);
			this.Controls.Add(this._lblVersion);
			this.Controls.Add(this._lblVersionTitle);
			this.Controls.Add(this._pbTitle);
			this.Controls.Add(this._lblCopyright);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CcVersionForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Project Binder のバージョン情報";
			this.Load += new System.EventHandler(this.CcVersionForm_Load);
			((System.ComponentModel.ISupportInitialize)(this._pbTitle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
