namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses {
    partial class CcLicenseForm {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this._pnlDescriptionContainer = new System.Windows.Forms.Panel();
            this._lblDescription = new System.Windows.Forms.Label();
            this._pnlLicenseContainer = new System.Windows.Forms.Panel();
            this._pnlKeyContainer = new System.Windows.Forms.Panel();
            this._rbPasteType = new System.Windows.Forms.RadioButton();
            this._rbInputTye = new System.Windows.Forms.RadioButton();
            this._txtPasteKey = new System.Windows.Forms.TextBox();
            this._txtInputKey8 = new System.Windows.Forms.TextBox();
            this._lblBar7 = new System.Windows.Forms.Label();
            this._txtInputKey7 = new System.Windows.Forms.TextBox();
            this._lblBar6 = new System.Windows.Forms.Label();
            this._txtInputKey6 = new System.Windows.Forms.TextBox();
            this._lblBar5 = new System.Windows.Forms.Label();
            this._txtInputKey5 = new System.Windows.Forms.TextBox();
            this._lblBar4 = new System.Windows.Forms.Label();
            this._txtInputKey4 = new System.Windows.Forms.TextBox();
            this._lblBar3 = new System.Windows.Forms.Label();
            this._txtInputKey3 = new System.Windows.Forms.TextBox();
            this._lblBar2 = new System.Windows.Forms.Label();
            this._txtInputKey2 = new System.Windows.Forms.TextBox();
            this._lblBar1 = new System.Windows.Forms.Label();
            this._txtInputKey1 = new System.Windows.Forms.TextBox();
            this._pnlButtonContainer = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this._pnlRightSpacer = new System.Windows.Forms.Panel();
            this._pnlBottomSpacer = new System.Windows.Forms.Panel();
            this._pnlLeftSpacer = new System.Windows.Forms.Panel();
            this._pnlTopSpacer = new System.Windows.Forms.Panel();
            this._pnlDescriptionContainer.SuspendLayout();
            this._pnlLicenseContainer.SuspendLayout();
            this._pnlKeyContainer.SuspendLayout();
            this._pnlButtonContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlDescriptionContainer
            // 
            this._pnlDescriptionContainer.Controls.Add(this._lblDescription);
            this._pnlDescriptionContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlDescriptionContainer.Location = new System.Drawing.Point(0, 0);
            this._pnlDescriptionContainer.Name = "_pnlDescriptionContainer";
            this._pnlDescriptionContainer.Size = new System.Drawing.Size(504, 310);
            this._pnlDescriptionContainer.TabIndex = 0;
            // 
            // _lblDescription
            // 
            this._lblDescription.BackColor = System.Drawing.Color.White;
            this._lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblDescription.Location = new System.Drawing.Point(0, 0);
            this._lblDescription.Name = "_lblDescription";
            this._lblDescription.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._lblDescription.Size = new System.Drawing.Size(504, 310);
            this._lblDescription.TabIndex = 0;
            // 
            // _pnlLicenseContainer
            // 
            this._pnlLicenseContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._pnlLicenseContainer.Controls.Add(this._pnlKeyContainer);
            this._pnlLicenseContainer.Controls.Add(this._pnlButtonContainer);
            this._pnlLicenseContainer.Controls.Add(this._pnlRightSpacer);
            this._pnlLicenseContainer.Controls.Add(this._pnlBottomSpacer);
            this._pnlLicenseContainer.Controls.Add(this._pnlLeftSpacer);
            this._pnlLicenseContainer.Controls.Add(this._pnlTopSpacer);
            this._pnlLicenseContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlLicenseContainer.Location = new System.Drawing.Point(0, 157);
            this._pnlLicenseContainer.Name = "_pnlLicenseContainer";
            this._pnlLicenseContainer.Size = new System.Drawing.Size(504, 153);
            this._pnlLicenseContainer.TabIndex = 1;
            // 
            // _pnlKeyContainer
            // 
            this._pnlKeyContainer.Controls.Add(this._rbPasteType);
            this._pnlKeyContainer.Controls.Add(this._rbInputTye);
            this._pnlKeyContainer.Controls.Add(this._txtPasteKey);
            this._pnlKeyContainer.Controls.Add(this._txtInputKey8);
            this._pnlKeyContainer.Controls.Add(this._lblBar7);
            this._pnlKeyContainer.Controls.Add(this._txtInputKey7);
            this._pnlKeyContainer.Controls.Add(this._lblBar6);
            this._pnlKeyContainer.Controls.Add(this._txtInputKey6);
            this._pnlKeyContainer.Controls.Add(this._lblBar5);
            this._pnlKeyContainer.Controls.Add(this._txtInputKey5);
            this._pnlKeyContainer.Controls.Add(this._lblBar4);
            this._pnlKeyContainer.Controls.Add(this._txtInputKey4);
            this._pnlKeyContainer.Controls.Add(this._lblBar3);
            this._pnlKeyContainer.Controls.Add(this._txtInputKey3);
            this._pnlKeyContainer.Controls.Add(this._lblBar2);
            this._pnlKeyContainer.Controls.Add(this._txtInputKey2);
            this._pnlKeyContainer.Controls.Add(this._lblBar1);
            this._pnlKeyContainer.Controls.Add(this._txtInputKey1);
            this._pnlKeyContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlKeyContainer.Location = new System.Drawing.Point(8, 8);
            this._pnlKeyContainer.Name = "_pnlKeyContainer";
            this._pnlKeyContainer.Size = new System.Drawing.Size(484, 107);
            this._pnlKeyContainer.TabIndex = 4;
            // 
            // _rbPasteType
            // 
            this._rbPasteType.AutoSize = true;
            this._rbPasteType.Location = new System.Drawing.Point(6, 59);
            this._rbPasteType.Name = "_rbPasteType";
            this._rbPasteType.Size = new System.Drawing.Size(251, 16);
            this._rbPasteType.TabIndex = 16;
            this._rbPasteType.Text = "連続入力(&P)  ( コピー、貼り付けをする場合等 )";
            this._rbPasteType.UseVisualStyleBackColor = true;
            this._rbPasteType.CheckedChanged += new System.EventHandler(this._rbEntryType_CheckedChanged);
            // 
            // _rbInputTye
            // 
            this._rbInputTye.AutoSize = true;
            this._rbInputTye.Location = new System.Drawing.Point(6, 6);
            this._rbInputTye.Name = "_rbInputTye";
            this._rbInputTye.Size = new System.Drawing.Size(82, 16);
            this._rbInputTye.TabIndex = 0;
            this._rbInputTye.Text = "分離入力(&I)";
            this._rbInputTye.UseVisualStyleBackColor = true;
            this._rbInputTye.CheckedChanged += new System.EventHandler(this._rbEntryType_CheckedChanged);
            // 
            // _txtPasteKey
            // 
            this._txtPasteKey.Location = new System.Drawing.Point(23, 79);
            this._txtPasteKey.MaxLength = _LENGTH_LICENSE_KEY;
            this._txtPasteKey.Name = "_txtPasteKey";
            this._txtPasteKey.Size = new System.Drawing.Size(453, 19);
            this._txtPasteKey.TabIndex = 17;
            this._txtPasteKey.Text = "12345678901234567890123456789012";
            this._txtPasteKey.Enter += new System.EventHandler(this._txtKey_Enter);
            // 
            // _txtInputKey8
            // 
            this._txtInputKey8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtInputKey8.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtInputKey8.Location = new System.Drawing.Point(436, 26);
            this._txtInputKey8.MaxLength = 4;
            this._txtInputKey8.Name = "_txtInputKey8";
            this._txtInputKey8.Size = new System.Drawing.Size(40, 19);
            this._txtInputKey8.TabIndex = 15;
            this._txtInputKey8.Text = "abcd";
            this._txtInputKey8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtInputKey8.Enter += new System.EventHandler(this._txtKey_Enter);
            // 
            // _lblBar7
            // 
            this._lblBar7.AutoSize = true;
            this._lblBar7.Location = new System.Drawing.Point(421, 30);
            this._lblBar7.Name = "_lblBar7";
            this._lblBar7.Size = new System.Drawing.Size(11, 12);
            this._lblBar7.TabIndex = 14;
            this._lblBar7.Text = "-";
            this._lblBar7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _txtInputKey7
            // 
            this._txtInputKey7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtInputKey7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtInputKey7.Location = new System.Drawing.Point(377, 26);
            this._txtInputKey7.MaxLength = 4;
            this._txtInputKey7.Name = "_txtInputKey7";
            this._txtInputKey7.Size = new System.Drawing.Size(40, 19);
            this._txtInputKey7.TabIndex = 13;
            this._txtInputKey7.Text = "abcd";
            this._txtInputKey7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtInputKey7.Enter += new System.EventHandler(this._txtKey_Enter);
            // 
            // _lblBar6
            // 
            this._lblBar6.AutoSize = true;
            this._lblBar6.Location = new System.Drawing.Point(362, 30);
            this._lblBar6.Name = "_lblBar6";
            this._lblBar6.Size = new System.Drawing.Size(11, 12);
            this._lblBar6.TabIndex = 12;
            this._lblBar6.Text = "-";
            this._lblBar6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _txtInputKey6
            // 
            this._txtInputKey6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtInputKey6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtInputKey6.Location = new System.Drawing.Point(318, 26);
            this._txtInputKey6.MaxLength = 4;
            this._txtInputKey6.Name = "_txtInputKey6";
            this._txtInputKey6.Size = new System.Drawing.Size(40, 19);
            this._txtInputKey6.TabIndex = 11;
            this._txtInputKey6.Text = "abcd";
            this._txtInputKey6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtInputKey6.Enter += new System.EventHandler(this._txtKey_Enter);
            // 
            // _lblBar5
            // 
            this._lblBar5.AutoSize = true;
            this._lblBar5.Location = new System.Drawing.Point(303, 30);
            this._lblBar5.Name = "_lblBar5";
            this._lblBar5.Size = new System.Drawing.Size(11, 12);
            this._lblBar5.TabIndex = 10;
            this._lblBar5.Text = "-";
            this._lblBar5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _txtInputKey5
            // 
            this._txtInputKey5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtInputKey5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtInputKey5.Location = new System.Drawing.Point(259, 26);
            this._txtInputKey5.MaxLength = 4;
            this._txtInputKey5.Name = "_txtInputKey5";
            this._txtInputKey5.Size = new System.Drawing.Size(40, 19);
            this._txtInputKey5.TabIndex = 9;
            this._txtInputKey5.Text = "abcd";
            this._txtInputKey5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtInputKey5.Enter += new System.EventHandler(this._txtKey_Enter);
            // 
            // _lblBar4
            // 
            this._lblBar4.AutoSize = true;
            this._lblBar4.Location = new System.Drawing.Point(244, 30);
            this._lblBar4.Name = "_lblBar4";
            this._lblBar4.Size = new System.Drawing.Size(11, 12);
            this._lblBar4.TabIndex = 8;
            this._lblBar4.Text = "-";
            this._lblBar4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _txtInputKey4
            // 
            this._txtInputKey4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtInputKey4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtInputKey4.Location = new System.Drawing.Point(200, 26);
            this._txtInputKey4.MaxLength = 4;
            this._txtInputKey4.Name = "_txtInputKey4";
            this._txtInputKey4.Size = new System.Drawing.Size(40, 19);
            this._txtInputKey4.TabIndex = 7;
            this._txtInputKey4.Text = "abcd";
            this._txtInputKey4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtInputKey4.Enter += new System.EventHandler(this._txtKey_Enter);
            // 
            // _lblBar3
            // 
            this._lblBar3.AutoSize = true;
            this._lblBar3.Location = new System.Drawing.Point(185, 30);
            this._lblBar3.Name = "_lblBar3";
            this._lblBar3.Size = new System.Drawing.Size(11, 12);
            this._lblBar3.TabIndex = 6;
            this._lblBar3.Text = "-";
            this._lblBar3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _txtInputKey3
            // 
            this._txtInputKey3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtInputKey3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtInputKey3.Location = new System.Drawing.Point(141, 26);
            this._txtInputKey3.MaxLength = 4;
            this._txtInputKey3.Name = "_txtInputKey3";
            this._txtInputKey3.Size = new System.Drawing.Size(40, 19);
            this._txtInputKey3.TabIndex = 5;
            this._txtInputKey3.Text = "abcd";
            this._txtInputKey3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtInputKey3.Enter += new System.EventHandler(this._txtKey_Enter);
            // 
            // _lblBar2
            // 
            this._lblBar2.AutoSize = true;
            this._lblBar2.Location = new System.Drawing.Point(126, 30);
            this._lblBar2.Name = "_lblBar2";
            this._lblBar2.Size = new System.Drawing.Size(11, 12);
            this._lblBar2.TabIndex = 4;
            this._lblBar2.Text = "-";
            this._lblBar2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _txtInputKey2
            // 
            this._txtInputKey2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtInputKey2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtInputKey2.Location = new System.Drawing.Point(82, 26);
            this._txtInputKey2.MaxLength = 4;
            this._txtInputKey2.Name = "_txtInputKey2";
            this._txtInputKey2.Size = new System.Drawing.Size(40, 19);
            this._txtInputKey2.TabIndex = 3;
            this._txtInputKey2.Text = "abcd";
            this._txtInputKey2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtInputKey2.Enter += new System.EventHandler(this._txtKey_Enter);
            // 
            // _lblBar1
            // 
            this._lblBar1.AutoSize = true;
            this._lblBar1.Location = new System.Drawing.Point(67, 30);
            this._lblBar1.Name = "_lblBar1";
            this._lblBar1.Size = new System.Drawing.Size(11, 12);
            this._lblBar1.TabIndex = 2;
            this._lblBar1.Text = "-";
            this._lblBar1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _txtInputKey1
            // 
            this._txtInputKey1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._txtInputKey1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._txtInputKey1.Location = new System.Drawing.Point(23, 26);
            this._txtInputKey1.MaxLength = 4;
            this._txtInputKey1.Name = "_txtInputKey1";
            this._txtInputKey1.Size = new System.Drawing.Size(40, 19);
            this._txtInputKey1.TabIndex = 1;
            this._txtInputKey1.Text = "abcd";
            this._txtInputKey1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtInputKey1.Enter += new System.EventHandler(this._txtKey_Enter);
            // 
            // _pnlButtonContainer
            // 
            this._pnlButtonContainer.Controls.Add(this._btnCancel);
            this._pnlButtonContainer.Controls.Add(this._btnOk);
            this._pnlButtonContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlButtonContainer.Location = new System.Drawing.Point(8, 115);
            this._pnlButtonContainer.Name = "_pnlButtonContainer";
            this._pnlButtonContainer.Size = new System.Drawing.Size(484, 26);
            this._pnlButtonContainer.TabIndex = 5;
            // 
            // _btnCancel
            // 
            this._btnCancel.Location = new System.Drawing.Point(403, 1);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "キャンセル";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnOk
            // 
            this._btnOk.Location = new System.Drawing.Point(324, 1);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(75, 23);
            this._btnOk.TabIndex = 0;
            this._btnOk.Text = "OK";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _pnlRightSpacer
            // 
            this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlRightSpacer.Location = new System.Drawing.Point(492, 8);
            this._pnlRightSpacer.Name = "_pnlRightSpacer";
            this._pnlRightSpacer.Size = new System.Drawing.Size(8, 133);
            this._pnlRightSpacer.TabIndex = 3;
            // 
            // _pnlBottomSpacer
            // 
            this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottomSpacer.Location = new System.Drawing.Point(8, 141);
            this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
            this._pnlBottomSpacer.Size = new System.Drawing.Size(492, 8);
            this._pnlBottomSpacer.TabIndex = 2;
            // 
            // _pnlLeftSpacer
            // 
            this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlLeftSpacer.Location = new System.Drawing.Point(0, 8);
            this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
            this._pnlLeftSpacer.Size = new System.Drawing.Size(8, 141);
            this._pnlLeftSpacer.TabIndex = 1;
            // 
            // _pnlTopSpacer
            // 
            this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTopSpacer.Location = new System.Drawing.Point(0, 0);
            this._pnlTopSpacer.Name = "_pnlTopSpacer";
            this._pnlTopSpacer.Size = new System.Drawing.Size(500, 8);
            this._pnlTopSpacer.TabIndex = 0;
            // 
            // CcLicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 310);
            this.Controls.Add(this._pnlLicenseContainer);
            this.Controls.Add(this._pnlDescriptionContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CcLicenseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ライセンスキー登録";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CcLicenseForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CcLicenseForm_FormClosing);
            this.Load += new System.EventHandler(this.CcLicenseForm_Load);
            this._pnlDescriptionContainer.ResumeLayout(false);
            this._pnlLicenseContainer.ResumeLayout(false);
            this._pnlKeyContainer.ResumeLayout(false);
            this._pnlKeyContainer.PerformLayout();
            this._pnlButtonContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _pnlDescriptionContainer;
        private System.Windows.Forms.Panel _pnlLicenseContainer;
        private System.Windows.Forms.Panel _pnlKeyContainer;
        private System.Windows.Forms.TextBox _txtInputKey8;
        private System.Windows.Forms.Label _lblBar7;
        private System.Windows.Forms.TextBox _txtInputKey7;
        private System.Windows.Forms.Label _lblBar6;
        private System.Windows.Forms.TextBox _txtInputKey6;
        private System.Windows.Forms.Label _lblBar5;
        private System.Windows.Forms.TextBox _txtInputKey5;
        private System.Windows.Forms.Label _lblBar4;
        private System.Windows.Forms.TextBox _txtInputKey4;
        private System.Windows.Forms.Label _lblBar3;
        private System.Windows.Forms.TextBox _txtInputKey3;
        private System.Windows.Forms.Label _lblBar2;
        private System.Windows.Forms.TextBox _txtInputKey2;
        private System.Windows.Forms.Label _lblBar1;
        private System.Windows.Forms.TextBox _txtInputKey1;
        private System.Windows.Forms.Panel _pnlButtonContainer;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Panel _pnlRightSpacer;
        private System.Windows.Forms.Panel _pnlBottomSpacer;
        private System.Windows.Forms.Panel _pnlLeftSpacer;
        private System.Windows.Forms.Panel _pnlTopSpacer;
        private System.Windows.Forms.Label _lblDescription;
        private System.Windows.Forms.TextBox _txtPasteKey;
        private System.Windows.Forms.RadioButton _rbPasteType;
        private System.Windows.Forms.RadioButton _rbInputTye;
    }
}
