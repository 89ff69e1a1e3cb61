namespace ZENRIVAN.General.WinFramework.Applications.Prints {
	partial class CgPageSettingForm {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button _btnOk;
		private System.Windows.Forms.Panel _pnlButtonContainer;
		private System.Windows.Forms.Panel _pnlContainer;
		private System.Windows.Forms.Panel _pnlTopSpacer;
		private System.Windows.Forms.Panel _pnlLeftSpacer;
		private System.Windows.Forms.Panel _pnlBottomSpacer;
		private System.Windows.Forms.Panel _pnlRightSpacer;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Panel _pnlBaseContainer;
		private System.Windows.Forms.GroupBox _gbPrinter;
		private System.Windows.Forms.Label _lblPrinterName;
		private System.Windows.Forms.ComboBox _cmbPrinter;
		private System.Windows.Forms.Button _btnPrinterProperty;
		private System.Windows.Forms.GroupBox _gbPaper;
		private System.Windows.Forms.ComboBox _cmbPaperSource;
		private System.Windows.Forms.ComboBox _cmbPaperSize;
		private System.Windows.Forms.Label _lblPaperSource;
		private System.Windows.Forms.Label _lblPaperSize;
		private System.Windows.Forms.GroupBox _gbDirection;
		private System.Windows.Forms.RadioButton _rbHorizontal;
		private System.Windows.Forms.RadioButton _rbVertical;
		private System.Windows.Forms.GroupBox _gbMargin;
		private System.Windows.Forms.Label _lblMarginLeft;
		private System.Windows.Forms.NumericUpDown _nudMarginLeft;
		private System.Windows.Forms.Label _lblMarginBottom;
		private System.Windows.Forms.NumericUpDown _nudMarginBottom;
		private System.Windows.Forms.Label _lblMarginTop;
		private System.Windows.Forms.NumericUpDown _nudMarginTop;
		private System.Windows.Forms.Label _lblMarginRight;
		private System.Windows.Forms.NumericUpDown _nudMarginRight;
		protected System.Windows.Forms.Panel _pnlExtendedContainer;

		private void InitializeComponent() {
			this._pnlTopSpacer = new System.Windows.Forms.Panel();
			this._pnlLeftSpacer = new System.Windows.Forms.Panel();
			this._pnlBottomSpacer = new System.Windows.Forms.Panel();
			this._pnlRightSpacer = new System.Windows.Forms.Panel();
			this._pnlContainer = new System.Windows.Forms.Panel();
			this._pnlExtendedContainer = new System.Windows.Forms.Panel();
			this._pnlBaseContainer = new System.Windows.Forms.Panel();
			this._gbMargin = new System.Windows.Forms.GroupBox();
			this._lblMarginBottom = new System.Windows.Forms.Label();
			this._nudMarginBottom = new System.Windows.Forms.NumericUpDown();
			this._lblMarginTop = new System.Windows.Forms.Label();
			this._nudMarginTop = new System.Windows.Forms.NumericUpDown();
			this._lblMarginRight = new System.Windows.Forms.Label();
			this._nudMarginRight = new System.Windows.Forms.NumericUpDown();
			this._lblMarginLeft = new System.Windows.Forms.Label();
			this._nudMarginLeft = new System.Windows.Forms.NumericUpDown();
			this._gbDirection = new System.Windows.Forms.GroupBox();
			this._rbHorizontal = new System.Windows.Forms.RadioButton();
			this._rbVertical = new System.Windows.Forms.RadioButton();
			this._gbPaper = new System.Windows.Forms.GroupBox();
			this._cmbPaperSource = new System.Windows.Forms.ComboBox();
			this._cmbPaperSize = new System.Windows.Forms.ComboBox();
			this._lblPaperSource = new System.Windows.Forms.Label();
			this._lblPaperSize = new System.Windows.Forms.Label();
			this._gbPrinter = new System.Windows.Forms.GroupBox();
			this._btnPrinterProperty = new System.Windows.Forms.Button();
			this._cmbPrinter = new System.Windows.Forms.ComboBox();
			this._lblPrinterName = new System.Windows.Forms.Label();
			this._pnlButtonContainer = new System.Windows.Forms.Panel();
			this._btnOk = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this._pnlContainer.SuspendLayout();
			this._pnlBaseContainer.SuspendLayout();
			this._gbMargin.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this._nudMarginBottom ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this._nudMarginTop ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this._nudMarginRight ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this._nudMarginLeft ) ).BeginInit();
			this._gbDirection.SuspendLayout();
			this._gbPaper.SuspendLayout();
			this._gbPrinter.SuspendLayout();
			this._pnlButtonContainer.SuspendLayout();
			this.SuspendLayout();
			//
			// _pnlTopSpacer
			//
			this._pnlTopSpacer.BackColor = System.Drawing.SystemColors.Control;
			this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlTopSpacer.Location = new System.Drawing.Point( 0, 0 );
			this._pnlTopSpacer.Name = "_pnlTopSpacer";
			this._pnlTopSpacer.Size = new System.Drawing.Size( 393, 8 );
			this._pnlTopSpacer.TabIndex = 0;
			//
			// _pnlLeftSpacer
			//
			this._pnlLeftSpacer.BackColor = System.Drawing.SystemColors.Control;
			this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
			this._pnlLeftSpacer.Location = new System.Drawing.Point( 0, 8 );
			this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
			this._pnlLeftSpacer.Size = new System.Drawing.Size( 8, 259 );
			this._pnlLeftSpacer.TabIndex = 1;
			//
			// _pnlBottomSpacer
			//
			this._pnlBottomSpacer.BackColor = System.Drawing.SystemColors.Control;
			this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnlBottomSpacer.Location = new System.Drawing.Point( 8, 259 );
			this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
			this._pnlBottomSpacer.Size = new System.Drawing.Size( 385, 8 );
			this._pnlBottomSpacer.TabIndex = 2;
			//
			// _pnlRightSpacer
			//
			this._pnlRightSpacer.BackColor = System.Drawing.SystemColors.Control;
			this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
			this._pnlRightSpacer.Location = new System.Drawing.Point( 385, 8 );
			this._pnlRightSpacer.Name = "_pnlRightSpacer";
			this._pnlRightSpacer.Size = new System.Drawing.Size( 8, 251 );
			this._pnlRightSpacer.TabIndex = 3;
			//
			// _pnlContainer
			//
			this._pnlContainer.BackColor = System.Drawing.SystemColors.Control;
			this._pnlContainer.Controls.Add( this._pnlExtendedContainer );
			this._pnlContainer.Controls.Add( this._pnlBaseContainer );
			this._pnlContainer.Controls.Add( this._pnlButtonContainer );
			this._pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlContainer.Location = new System.Drawing.Point( 8, 8 );
			this._pnlContainer.Name = "_pnlContainer";
			this._pnlContainer.Size = new System.Drawing.Size( 377, 251 );
			this._pnlContainer.TabIndex = 4;
			//
			// _pnlExtendedContainer
			//
			this._pnlExtendedContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlExtendedContainer.Location = new System.Drawing.Point( 0, 225 );
			this._pnlExtendedContainer.Name = "_pnlExtendedContainer";
			this._pnlExtendedContainer.Size = new System.Drawing.Size( 377, 3 );
			this._pnlExtendedContainer.TabIndex = 4;
			//
			// _pnlBaseContainer
			//
			this._pnlBaseContainer.Controls.Add( this._gbMargin );
			this._pnlBaseContainer.Controls.Add( this._gbDirection );
			this._pnlBaseContainer.Controls.Add( this._gbPaper );
			this._pnlBaseContainer.Controls.Add( this._gbPrinter );
			this._pnlBaseContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlBaseContainer.Location = new System.Drawing.Point( 0, 0 );
			this._pnlBaseContainer.Name = "_pnlBaseContainer";
			this._pnlBaseContainer.Size = new System.Drawing.Size( 377, 225 );
			this._pnlBaseContainer.TabIndex = 3;
			//
			// _gbMargin
			//
			this._gbMargin.Controls.Add( this._lblMarginBottom );
			this._gbMargin.Controls.Add( this._nudMarginBottom );
			this._gbMargin.Controls.Add( this._lblMarginTop );
			this._gbMargin.Controls.Add( this._nudMarginTop );
			this._gbMargin.Controls.Add( this._lblMarginRight );
			this._gbMargin.Controls.Add( this._nudMarginRight );
			this._gbMargin.Controls.Add( this._lblMarginLeft );
			this._gbMargin.Controls.Add( this._nudMarginLeft );
			this._gbMargin.Location = new System.Drawing.Point( 138, 152 );
			this._gbMargin.Name = "_gbMargin";
			this._gbMargin.Size = new System.Drawing.Size( 239, 70 );
			this._gbMargin.TabIndex = 3;
			this._gbMargin.TabStop = false;
			this._gbMargin.Text = "余白(mm)";
			//
			// _lblMarginBottom
			//
			this._lblMarginBottom.AutoSize = true;
			this._lblMarginBottom.Location = new System.Drawing.Point( 112, 45 );
			this._lblMarginBottom.Name = "_lblMarginBottom";
			this._lblMarginBottom.Size = new System.Drawing.Size( 17, 12 );
			this._lblMarginBottom.TabIndex = 8;
			this._lblMarginBottom.Text = "下";
			//
			// _nudMarginBottom
			//
			this._nudMarginBottom.DecimalPlaces = 1;
			this._nudMarginBottom.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._nudMarginBottom.Increment = new decimal( new int[] { 1, 0, 0, 65536 } );
			this._nudMarginBottom.Location = new System.Drawing.Point( 135, 43 );
			this._nudMarginBottom.Name = "_nudMarginBottom";
			this._nudMarginBottom.Size = new System.Drawing.Size( 59, 19 );
			this._nudMarginBottom.TabIndex = 7;
			this._nudMarginBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// _lblMarginTop
			//
			this._lblMarginTop.AutoSize = true;
			this._lblMarginTop.Location = new System.Drawing.Point( 15, 45 );
			this._lblMarginTop.Name = "_lblMarginTop";
			this._lblMarginTop.Size = new System.Drawing.Size( 17, 12 );
			this._lblMarginTop.TabIndex = 6;
			this._lblMarginTop.Text = "上";
			//
			// _nudMarginTop
			//
			this._nudMarginTop.DecimalPlaces = 1;
			this._nudMarginTop.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._nudMarginTop.Increment = new decimal( new int[] { 1, 0, 0, 65536 } );
			this._nudMarginTop.Location = new System.Drawing.Point( 38, 43 );
			this._nudMarginTop.Name = "_nudMarginTop";
			this._nudMarginTop.Size = new System.Drawing.Size( 59, 19 );
			this._nudMarginTop.TabIndex = 5;
			this._nudMarginTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// _lblMarginRight
			//
			this._lblMarginRight.AutoSize = true;
			this._lblMarginRight.Location = new System.Drawing.Point( 112, 23 );
			this._lblMarginRight.Name = "_lblMarginRight";
			this._lblMarginRight.Size = new System.Drawing.Size( 17, 12 );
			this._lblMarginRight.TabIndex = 4;
			this._lblMarginRight.Text = "右";
			//
			// _nudMarginRight
			//
			this._nudMarginRight.DecimalPlaces = 1;
			this._nudMarginRight.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._nudMarginRight.Increment = new decimal( new int[] { 1, 0, 0, 65536 } );
			this._nudMarginRight.Location = new System.Drawing.Point( 135, 18 );
			this._nudMarginRight.Name = "_nudMarginRight";
			this._nudMarginRight.Size = new System.Drawing.Size( 59, 19 );
			this._nudMarginRight.TabIndex = 3;
			this._nudMarginRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// _lblMarginLeft
			//
			this._lblMarginLeft.AutoSize = true;
			this._lblMarginLeft.Location = new System.Drawing.Point( 15, 23 );
			this._lblMarginLeft.Name = "_lblMarginLeft";
			this._lblMarginLeft.Size = new System.Drawing.Size( 17, 12 );
			this._lblMarginLeft.TabIndex = 2;
			this._lblMarginLeft.Text = "左";
			//
			// _nudMarginLeft
			//
			this._nudMarginLeft.DecimalPlaces = 1;
			this._nudMarginLeft.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this._nudMarginLeft.Increment = new decimal( new int[] { 1, 0, 0, 65536 } );
			this._nudMarginLeft.Location = new System.Drawing.Point( 38, 18 );
			this._nudMarginLeft.Name = "_nudMarginLeft";
			this._nudMarginLeft.Size = new System.Drawing.Size( 59, 19 );
			this._nudMarginLeft.TabIndex = 0;
			this._nudMarginLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// _gbDirection
			//
			this._gbDirection.Controls.Add( this._rbHorizontal );
			this._gbDirection.Controls.Add( this._rbVertical );
			this._gbDirection.Location = new System.Drawing.Point( 0, 152 );
			this._gbDirection.Name = "_gbDirection";
			this._gbDirection.Size = new System.Drawing.Size( 127, 70 );
			this._gbDirection.TabIndex = 2;
			this._gbDirection.TabStop = false;
			this._gbDirection.Text = "用紙の向き";
			//
			// _rbHorizontal
			//
			this._rbHorizontal.AutoSize = true;
			this._rbHorizontal.Location = new System.Drawing.Point( 23, 47 );
			this._rbHorizontal.Name = "_rbHorizontal";
			this._rbHorizontal.Size = new System.Drawing.Size( 35, 16 );
			this._rbHorizontal.TabIndex = 1;
			this._rbHorizontal.TabStop = true;
			this._rbHorizontal.Text = "横";
			this._rbHorizontal.UseVisualStyleBackColor = true;
			//
			// _rbVertical
			//
			this._rbVertical.AutoSize = true;
			this._rbVertical.Location = new System.Drawing.Point( 23, 23 );
			this._rbVertical.Name = "_rbVertical";
			this._rbVertical.Size = new System.Drawing.Size( 35, 16 );
			this._rbVertical.TabIndex = 0;
			this._rbVertical.TabStop = true;
			this._rbVertical.Text = "縦";
			this._rbVertical.UseVisualStyleBackColor = true;
			//
			// _gbPaper
			//
			this._gbPaper.Controls.Add( this._cmbPaperSource );
			this._gbPaper.Controls.Add( this._cmbPaperSize );
			this._gbPaper.Controls.Add( this._lblPaperSource );
			this._gbPaper.Controls.Add( this._lblPaperSize );
			this._gbPaper.Location = new System.Drawing.Point( 0, 64 );
			this._gbPaper.Name = "_gbPaper";
			this._gbPaper.Size = new System.Drawing.Size( 377, 79 );
			this._gbPaper.TabIndex = 1;
			this._gbPaper.TabStop = false;
			this._gbPaper.Text = "用紙";
			//
			// _cmbPaperSource
			//
			this._cmbPaperSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cmbPaperSource.FormattingEnabled = true;
			this._cmbPaperSource.Location = new System.Drawing.Point( 64, 47 );
			this._cmbPaperSource.Name = "_cmbPaperSource";
			this._cmbPaperSource.Size = new System.Drawing.Size( 302, 20 );
			this._cmbPaperSource.TabIndex = 4;
			//
			// _cmbPaperSize
			//
			this._cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cmbPaperSize.FormattingEnabled = true;
			this._cmbPaperSize.Location = new System.Drawing.Point( 64, 21 );
			this._cmbPaperSize.Name = "_cmbPaperSize";
			this._cmbPaperSize.Size = new System.Drawing.Size( 302, 20 );
			this._cmbPaperSize.TabIndex = 3;
			//
			// _lblPaperSource
			//
			this._lblPaperSource.AutoSize = true;
			this._lblPaperSource.Location = new System.Drawing.Point( 5, 50 );
			this._lblPaperSource.Name = "_lblPaperSource";
			this._lblPaperSource.Size = new System.Drawing.Size( 53, 12 );
			this._lblPaperSource.TabIndex = 2;
			this._lblPaperSource.Text = "給紙方法";
			//
			// _lblPaperSize
			//
			this._lblPaperSize.AutoSize = true;
			this._lblPaperSize.Location = new System.Drawing.Point( 24, 24 );
			this._lblPaperSize.Name = "_lblPaperSize";
			this._lblPaperSize.Size = new System.Drawing.Size( 34, 12 );
			this._lblPaperSize.TabIndex = 1;
			this._lblPaperSize.Text = "サイズ";
			//
			// _gbPrinter
			//
			this._gbPrinter.Controls.Add( this._btnPrinterProperty );
			this._gbPrinter.Controls.Add( this._cmbPrinter );
			this._gbPrinter.Controls.Add( this._lblPrinterName );
			this._gbPrinter.Location = new System.Drawing.Point( 0, 0 );
			this._gbPrinter.Name = "_gbPrinter";
			this._gbPrinter.Size = new System.Drawing.Size( 377, 55 );
			this._gbPrinter.TabIndex = 0;
			this._gbPrinter.TabStop = false;
			this._gbPrinter.Text = "プリンタ";
			//
			// _btnPrinterProperty
			//
			this._btnPrinterProperty.Location = new System.Drawing.Point( 291, 20 );
			this._btnPrinterProperty.Name = "_btnPrinterProperty";
			this._btnPrinterProperty.Size = new System.Drawing.Size( 75, 23 );
			this._btnPrinterProperty.TabIndex = 2;
			this._btnPrinterProperty.Text = "プロパティ";
			this._btnPrinterProperty.UseVisualStyleBackColor = true;
			this._btnPrinterProperty.Visible = false;
			//
			// _cmbPrinter
			//
			this._cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cmbPrinter.FormattingEnabled = true;
			this._cmbPrinter.Location = new System.Drawing.Point( 64, 22 );
			this._cmbPrinter.Name = "_cmbPrinter";
			this._cmbPrinter.Size = new System.Drawing.Size( 302, 20 );
			this._cmbPrinter.TabIndex = 1;
			this._cmbPrinter.SelectionChangeCommitted += new System.EventHandler( this._cmbPrinter_SelectionChangeCommitted );
			//
			// _lblPrinterName
			//
			this._lblPrinterName.AutoSize = true;
			this._lblPrinterName.Location = new System.Drawing.Point( 8, 25 );
			this._lblPrinterName.Name = "_lblPrinterName";
			this._lblPrinterName.Size = new System.Drawing.Size( 50, 12 );
			this._lblPrinterName.TabIndex = 0;
			this._lblPrinterName.Text = "プリンタ名";
			//
			// _pnlButtonContainer
			//
			this._pnlButtonContainer.Controls.Add( this._btnOk );
			this._pnlButtonContainer.Controls.Add( this._btnCancel );
			this._pnlButtonContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnlButtonContainer.Location = new System.Drawing.Point( 0, 228 );
			this._pnlButtonContainer.Name = "_pnlButtonContainer";
			this._pnlButtonContainer.Size = new System.Drawing.Size( 377, 23 );
			this._pnlButtonContainer.TabIndex = 2;
			//
			// _btnOk
			//
			this._btnOk.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOk.Location = new System.Drawing.Point( 223, 0 );
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size( 75, 23 );
			this._btnOk.TabIndex = 0;
			this._btnOk.Text = "OK";
			this._btnOk.UseVisualStyleBackColor = true;
			this._btnOk.Click += new System.EventHandler( this._btnOk_Click );
			//
			// _btnCancel
			//
			this._btnCancel.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point( 302, 0 );
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size( 75, 23 );
			this._btnCancel.TabIndex = 1;
			this._btnCancel.Text = "キャンセル";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler( this._btnCancel_Click );
			//
			// CgPageSettingForm
			//
			this.AcceptButton = this._btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size( 393, 267 );
			this.Controls.Add( this._pnlContainer );
			this.Controls.Add( this._pnlRightSpacer );
			this.Controls.Add( this._pnlBottomSpacer );
			this.Controls.Add( this._pnlLeftSpacer );
			this.Controls.Add( this._pnlTopSpacer );
			this.Name = "CgPageSettingForm";
			this.Text = "ページ設定";
			this._pnlContainer.ResumeLayout( false );
			this._pnlBaseContainer.ResumeLayout( false );
			this._gbMargin.ResumeLayout( false );
			this._gbMargin.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this._nudMarginBottom ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this._nudMarginTop ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this._nudMarginRight ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this._nudMarginLeft ) ).EndInit();
			this._gbDirection.ResumeLayout( false );
			this._gbDirection.PerformLayout();
			this._gbPaper.ResumeLayout( false );
			this._gbPaper.PerformLayout();
			this._gbPrinter.ResumeLayout( false );
			this._gbPrinter.PerformLayout();
			this._pnlButtonContainer.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
