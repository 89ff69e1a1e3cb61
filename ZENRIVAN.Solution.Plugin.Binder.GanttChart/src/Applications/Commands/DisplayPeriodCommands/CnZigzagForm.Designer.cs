namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPeriodCommands {
	partial class CnZigzagForm {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this._pnlTopSpacer = new System.Windows.Forms.Panel();
			this._pnlLeftSpacer = new System.Windows.Forms.Panel();
			this._pnlBottomSpacer = new System.Windows.Forms.Panel();
			this._pnlRightSpacer = new System.Windows.Forms.Panel();
			this._pnlContainer = new System.Windows.Forms.Panel();
			this._nudDisplayPeriod = new System.Windows.Forms.NumericUpDown();
			this._lblDisplayPeriod = new System.Windows.Forms.Label();
			this._btnCancel = new System.Windows.Forms.Button();
			this._btnOK = new System.Windows.Forms.Button();
			this._pnlContainer.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this._nudDisplayPeriod ) ).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlTopSpacer
			// 
			this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlTopSpacer.Location = new System.Drawing.Point( 0, 0 );
			this._pnlTopSpacer.Name = "_pnlTopSpacer";
			this._pnlTopSpacer.Size = new System.Drawing.Size( 191, 8 );
			this._pnlTopSpacer.TabIndex = 0;
			// 
			// _pnlLeftSpacer
			// 
			this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
			this._pnlLeftSpacer.Location = new System.Drawing.Point( 0, 8 );
			this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
			this._pnlLeftSpacer.Size = new System.Drawing.Size( 8, 80 );
			this._pnlLeftSpacer.TabIndex = 1;
			// 
			// _pnlBottomSpacer
			// 
			this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnlBottomSpacer.Location = new System.Drawing.Point( 8, 80 );
			this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
			this._pnlBottomSpacer.Size = new System.Drawing.Size( 183, 8 );
			this._pnlBottomSpacer.TabIndex = 2;
			// 
			// _pnlRightSpacer
			// 
			this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
			this._pnlRightSpacer.Location = new System.Drawing.Point( 183, 8 );
			this._pnlRightSpacer.Name = "_pnlRightSpacer";
			this._pnlRightSpacer.Size = new System.Drawing.Size( 8, 72 );
			this._pnlRightSpacer.TabIndex = 3;
			// 
			// _pnlContainer
			// 
			this._pnlContainer.Controls.Add( this._nudDisplayPeriod );
			this._pnlContainer.Controls.Add( this._lblDisplayPeriod );
			this._pnlContainer.Controls.Add( this._btnCancel );
			this._pnlContainer.Controls.Add( this._btnOK );
			this._pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlContainer.Location = new System.Drawing.Point( 8, 8 );
			this._pnlContainer.Name = "_pnlContainer";
			this._pnlContainer.Size = new System.Drawing.Size( 175, 72 );
			this._pnlContainer.TabIndex = 4;
			// 
			// _nudDisplayPeriod
			// 
			this._nudDisplayPeriod.Location = new System.Drawing.Point( 49, 11 );
			this._nudDisplayPeriod.Name = "_nudDisplayPeriod";
			this._nudDisplayPeriod.Size = new System.Drawing.Size( 43, 19 );
			this._nudDisplayPeriod.TabIndex = 1;
			this._nudDisplayPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// _lblDisplayPeriod
			// 
			this._lblDisplayPeriod.AutoSize = true;
			this._lblDisplayPeriod.Location = new System.Drawing.Point( 15, 14 );
			this._lblDisplayPeriod.Name = "_lblDisplayPeriod";
			this._lblDisplayPeriod.Size = new System.Drawing.Size( 29, 12 );
			this._lblDisplayPeriod.TabIndex = 0;
			this._lblDisplayPeriod.Text = "日数";
			// 
			// _btnCancel
			// 
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point( 100, 49 );
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size( 75, 23 );
			this._btnCancel.TabIndex = 3;
			this._btnCancel.Text = "キャンセル";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler( this._btnCancel_Click );
			// 
			// _btnOK
			// 
			this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOK.Location = new System.Drawing.Point( 19, 49 );
			this._btnOK.Name = "_btnOK";
			this._btnOK.Size = new System.Drawing.Size( 75, 23 );
			this._btnOK.TabIndex = 2;
			this._btnOK.Text = "OK";
			this._btnOK.UseVisualStyleBackColor = true;
			this._btnOK.Click += new System.EventHandler( this._btnOK_Click );
			// 
			// CnZigzagForm
			// 
			this.AcceptButton = this._btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size( 191, 88 );
			this.Controls.Add( this._pnlContainer );
			this.Controls.Add( this._pnlRightSpacer );
			this.Controls.Add( this._pnlBottomSpacer );
			this.Controls.Add( this._pnlLeftSpacer );
			this.Controls.Add( this._pnlTopSpacer );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CnZigzagForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "表示日数";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.CnDisplayPeriodForm_FormClosed );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.CnDisplayPeriodForm_FormClosing );
			this.Load += new System.EventHandler( this.CnDisplayPeriodForm_Load );
			this._pnlContainer.ResumeLayout( false );
			this._pnlContainer.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize )( this._nudDisplayPeriod ) ).EndInit();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Panel _pnlTopSpacer;
		private System.Windows.Forms.Panel _pnlLeftSpacer;
		private System.Windows.Forms.Panel _pnlBottomSpacer;
		private System.Windows.Forms.Panel _pnlRightSpacer;
		private System.Windows.Forms.Panel _pnlContainer;
		private System.Windows.Forms.Button _btnOK;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Label _lblDisplayPeriod;
		private System.Windows.Forms.NumericUpDown _nudDisplayPeriod;
	}
}
