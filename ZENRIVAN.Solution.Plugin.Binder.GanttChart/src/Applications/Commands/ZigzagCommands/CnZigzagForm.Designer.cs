namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ZigzagCommands
{
	partial class CnZigzagForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Dispose(bool disposing)

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this._pnlTopSpacer = new System.Windows.Forms.Panel();
			this._pnlLeftSpacer = new System.Windows.Forms.Panel();
			this._pnlBottomSpacer = new System.Windows.Forms.Panel();
			this._pnlRightSpacer = new System.Windows.Forms.Panel();
			this._pnlContainer = new System.Windows.Forms.Panel();
			this._cbZigzag = new System.Windows.Forms.CheckBox();
			this._dtpDate = new System.Windows.Forms.DateTimePicker();
			this._lblDate = new System.Windows.Forms.Label();
			this._btnCancel = new System.Windows.Forms.Button();
			this._btnOK = new System.Windows.Forms.Button();
			this._pnlContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlTopSpacer
			// 
			this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlTopSpacer.Location = new System.Drawing.Point(0, 0);
			this._pnlTopSpacer.Name = "_pnlTopSpacer";
			this._pnlTopSpacer.Size = new System.Drawing.Size(212, 8);
			this._pnlTopSpacer.TabIndex = 0;
			// 
			// _pnlLeftSpacer
			// 
			this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
			this._pnlLeftSpacer.Location = new System.Drawing.Point(0, 8);
			this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
			this._pnlLeftSpacer.Size = new System.Drawing.Size(8, 126);
			this._pnlLeftSpacer.TabIndex = 1;
			// 
			// _pnlBottomSpacer
			// 
			this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnlBottomSpacer.Location = new System.Drawing.Point(8, 126);
			this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
			this._pnlBottomSpacer.Size = new System.Drawing.Size(204, 8);
			this._pnlBottomSpacer.TabIndex = 2;
			// 
			// _pnlRightSpacer
			// 
			this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
			this._pnlRightSpacer.Location = new System.Drawing.Point(204, 8);
			this._pnlRightSpacer.Name = "_pnlRightSpacer";
			this._pnlRightSpacer.Size = new System.Drawing.Size(8, 118);
			this._pnlRightSpacer.TabIndex = 3;
			// 
			// _pnlContainer
			// 
			this._pnlContainer.Controls.Add(this._cbZigzag);
			this._pnlContainer.Controls.Add(this._dtpDate);
			this._pnlContainer.Controls.Add(this._lblDate);
			this._pnlContainer.Controls.Add(this._btnCancel);
			this._pnlContainer.Controls.Add(this._btnOK);
			this._pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlContainer.Location = new System.Drawing.Point(8, 8);
			this._pnlContainer.Name = "_pnlContainer";
			this._pnlContainer.Size = new System.Drawing.Size(196, 118);
			this._pnlContainer.TabIndex = 4;
			// 
			// _cbZigzag
			// 
			this._cbZigzag.AutoSize = true;
			this._cbZigzag.Location = new System.Drawing.Point(19, 16);
			this._cbZigzag.Name = "_cbZigzag";
			this._cbZigzag.Size = new System.Drawing.Size(107, 16);
			this._cbZigzag.TabIndex = 0;
			this._cbZigzag.Text = "イナズマ線を描画";
			this._cbZigzag.UseVisualStyleBackColor = true;
			this._cbZigzag.CheckedChanged += new System.EventHandler(this._cbZigzag_CheckedChanged);
			// 
			// _dtpDate
			// 
			this._dtpDate.CustomFormat = "yyyy/MM/dd";
			this._dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this._dtpDate.Location = new System.Drawing.Point(94, 46);
			this._dtpDate.Name = "_dtpDate";
			this._dtpDate.Size = new System.Drawing.Size(90, 19);
			this._dtpDate.TabIndex = 2;
			// 
			// _lblDate
			// 
			this._lblDate.AutoSize = true;
			this._lblDate.Location = new System.Drawing.Point(47, 49);
			this._lblDate.Name = "_lblDate";
			this._lblDate.Size = new System.Drawing.Size(41, 12);
			this._lblDate.TabIndex = 1;
			this._lblDate.Text = "対象日";
			// 
			// _btnCancel
			// 
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point(110, 88);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(75, 23);
			this._btnCancel.TabIndex = 4;
			this._btnCancel.Text = "キャンセル";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// _btnOK
			// 
			this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOK.Location = new System.Drawing.Point(29, 88);
			this._btnOK.Name = "_btnOK";
			this._btnOK.Size = new System.Drawing.Size(75, 23);
			this._btnOK.TabIndex = 3;
			this._btnOK.Text = "OK";
			this._btnOK.UseVisualStyleBackColor = true;
			this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
			// 
			// CnZigzagForm
			// 
			this.AcceptButton = this._btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size(212, 134);
			this.Controls.Add(this._pnlContainer);
			this.Controls.Add(this._pnlRightSpacer);
			this.Controls.Add(this._pnlBottomSpacer);
			this.Controls.Add(this._pnlLeftSpacer);
			this.Controls.Add(this._pnlTopSpacer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CnZigzagForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "イナズマ線";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CnZigzagForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CnZigzagForm_FormClosing);
			this.Load += new System.EventHandler(this.CnZigzagForm_Load);
			this._pnlContainer.ResumeLayout(false);
			this._pnlContainer.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel _pnlTopSpacer;
		private System.Windows.Forms.Panel _pnlLeftSpacer;
		private System.Windows.Forms.Panel _pnlBottomSpacer;
		private System.Windows.Forms.Panel _pnlRightSpacer;
		private System.Windows.Forms.Panel _pnlContainer;
		private System.Windows.Forms.Button _btnOK;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Label _lblDate;
		private System.Windows.Forms.DateTimePicker _dtpDate;
		private System.Windows.Forms.CheckBox _cbZigzag;
	}
}
