using System;
using System.Windows.Forms;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
	partial class CnGanttChartPageSettingForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 印刷設定エリアコンテナパネルです。
		/// </summary>
		private System.Windows.Forms.Panel _pnlPageSettingContainer;

		/// <summary>
		/// 印刷範囲グループボックスです。
		/// </summary>
		private System.Windows.Forms.GroupBox _gbPrintRange;

		/// <summary>
		/// 印刷設定コンテナパネルです。
		/// </summary>
		private System.Windows.Forms.Panel _pnlPrintSettingContainer;

		/// <summary>
		/// 開始日日付入力コントロールです。
		/// </summary>
		private System.Windows.Forms.DateTimePicker _dtpStartDate;

		/// <summary>
		/// 終了日ラベルです。
		/// </summary>
		private System.Windows.Forms.Label _lblEndDate;

		/// <summary>
		/// 開始日ラベルです。
		/// </summary>
		private System.Windows.Forms.Label _lblStartDate;

		/// <summary>
		/// 終了日日付入力コントロールです。
		/// </summary>
		private System.Windows.Forms.DateTimePicker _dtpEndDate;

		/// <summary>
		/// 1ページのタスク数増減入力コントロールです。
		/// </summary>
		private System.Windows.Forms.NumericUpDown _nudTaskPerPage;

		/// <summary>
		/// 1ページの日数増減入力コントロールです。
		/// </summary>
		private System.Windows.Forms.NumericUpDown _nudDayPerPage;

		/// <summary>
		/// 1ページのタスク数ラベルです。
		/// </summary>
		private System.Windows.Forms.Label _lblTaskPerPage;

		/// <summary>
		/// 1ページの日数ラベルです。
		/// </summary>
		private System.Windows.Forms.Label _lblDayPerPage;

		/// <summary>
		/// 進捗グループボックスです。
		/// </summary>
		private System.Windows.Forms.GroupBox _gbProgress;

		/// <summary>
		/// 進捗率チェックボックスです。
		/// </summary>
		private System.Windows.Forms.CheckBox _cbProgressValue;

		/// <summary>
		/// 進捗バーチェックボックスです。
		/// </summary>
		private System.Windows.Forms.CheckBox _cbProgressBar;

		/// <summary>
		/// （ラベルです。
		/// </summary>
		private System.Windows.Forms.Label _lblProgressValueLeft;

		/// <summary>
		/// ）ラベルです。
		/// </summary>
		private System.Windows.Forms.Label _lblProgressValueRight;

		/// <summary>
		/// 開始日です。
		/// </summary>
		private DateTime _startDate;

		/// <summary>
		/// 終了日です。
		/// </summary>
		private DateTime _endDate;

		/// <summary>
		/// 1ページの日数です。
		/// </summary>
		private int _dayPerPage;

		/// <summary>
		/// 1ページあたりのタスク数です。
		/// </summary>
		private int _taskPerPage;

		/// <summary>
		/// 進捗バーを描画するか否かです。
		/// </summary>
		private bool _isDrawProgressBar;

		/// <summary>
		/// 進捗率を描画するか否かです。
		/// </summary>
		private bool _isDrawProgressRate;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this._pnlPageSettingContainer = new System.Windows.Forms.Panel();
			this._gbProgress = new System.Windows.Forms.GroupBox();
			this._lblProgressValueRight = new System.Windows.Forms.Label();
			this._lblProgressValueLeft = new System.Windows.Forms.Label();
			this._cbProgressValue = new System.Windows.Forms.CheckBox();
			this._cbProgressBar = new System.Windows.Forms.CheckBox();
			this._gbPrintRange = new System.Windows.Forms.GroupBox();
			this._nudTaskPerPage = new System.Windows.Forms.NumericUpDown();
			this._nudDayPerPage = new System.Windows.Forms.NumericUpDown();
			this._lblTaskPerPage = new System.Windows.Forms.Label();
			this._lblDayPerPage = new System.Windows.Forms.Label();
			this._lblEndDate = new System.Windows.Forms.Label();
			this._lblStartDate = new System.Windows.Forms.Label();
			this._dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this._dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this._pnlPrintSettingContainer = new System.Windows.Forms.Panel();
			this._pnlExtendedContainer.SuspendLayout();
			this._pnlPageSettingContainer.SuspendLayout();
			this._gbProgress.SuspendLayout();
			this._gbPrintRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._nudTaskPerPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._nudDayPerPage)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlExtendedContainer
			// 
			this._pnlExtendedContainer.Controls.Add(this._pnlPrintSettingContainer);
			this._pnlExtendedContainer.Controls.Add(this._pnlPageSettingContainer);
			this._pnlExtendedContainer.Size = new System.Drawing.Size(377, 157);
			// 
			// _pnlPageSettingContainer
			// 
			this._pnlPageSettingContainer.Controls.Add(this._gbProgress);
			this._pnlPageSettingContainer.Controls.Add(this._gbPrintRange);
			this._pnlPageSettingContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlPageSettingContainer.Location = new System.Drawing.Point(0, 0);
			this._pnlPageSettingContainer.Name = "_pnlPageSettingContainer";
			this._pnlPageSettingContainer.Size = new System.Drawing.Size(377, 153);
			this._pnlPageSettingContainer.TabIndex = 4;
			// 
			// _gbProgress
			// 
			this._gbProgress.Controls.Add(this._lblProgressValueRight);
			this._gbProgress.Controls.Add(this._lblProgressValueLeft);
			this._gbProgress.Controls.Add(this._cbProgressValue);
			this._gbProgress.Controls.Add(this._cbProgressBar);
			this._gbProgress.Location = new System.Drawing.Point(0, 97);
			this._gbProgress.Name = "_gbProgress";
			this._gbProgress.Size = new System.Drawing.Size(191, 52);
			this._gbProgress.TabIndex = 5;
			this._gbProgress.TabStop = false;
			this._gbProgress.Text = "進捗";
			// 
			// _lblProgressValueRight
			// 
			this._lblProgressValueRight.AutoSize = true;
			this._lblProgressValueRight.Location = new System.Drawing.Point(168, 25);
			this._lblProgressValueRight.Name = "_lblProgressValueRight";
			this._lblProgressValueRight.Size = new System.Drawing.Size(11, 12);
			this._lblProgressValueRight.TabIndex = 3;
			this._lblProgressValueRight.Text = "）";
			// 
			// _lblProgressValueLeft
			// 
			this._lblProgressValueLeft.AutoSize = true;
			this._lblProgressValueLeft.Location = new System.Drawing.Point(94, 25);
			this._lblProgressValueLeft.Name = "_lblProgressValueLeft";
			this._lblProgressValueLeft.Size = new System.Drawing.Size(11, 12);
			this._lblProgressValueLeft.TabIndex = 2;
			this._lblProgressValueLeft.Text = "（";
			// 
			// _cbProgressValue
			// 
			this._cbProgressValue.AutoSize = true;
			this._cbProgressValue.Location = new System.Drawing.Point(108, 23);
			this._cbProgressValue.Name = "_cbProgressValue";
			this._cbProgressValue.Size = new System.Drawing.Size(60, 16);
			this._cbProgressValue.TabIndex = 1;
			this._cbProgressValue.Text = "進捗率";
			this._cbProgressValue.UseVisualStyleBackColor = true;
			// 
			// _cbProgressBar
			// 
			this._cbProgressBar.AutoSize = true;
			this._cbProgressBar.Location = new System.Drawing.Point(19, 23);
			this._cbProgressBar.Name = "_cbProgressBar";
			this._cbProgressBar.Size = new System.Drawing.Size(68, 16);
			this._cbProgressBar.TabIndex = 0;
			this._cbProgressBar.Text = "進捗バー";
			this._cbProgressBar.UseVisualStyleBackColor = true;
			this._cbProgressBar.CheckedChanged += new System.EventHandler(this._cbProgressBar_CheckedChanged);
			// 
			// _gbPrintRange
			// 
			this._gbPrintRange.Controls.Add(this._nudTaskPerPage);
			this._gbPrintRange.Controls.Add(this._nudDayPerPage);
			this._gbPrintRange.Controls.Add(this._lblTaskPerPage);
			this._gbPrintRange.Controls.Add(this._lblDayPerPage);
			this._gbPrintRange.Controls.Add(this._lblEndDate);
			this._gbPrintRange.Controls.Add(this._lblStartDate);
			this._gbPrintRange.Controls.Add(this._dtpEndDate);
			this._gbPrintRange.Controls.Add(this._dtpStartDate);
			this._gbPrintRange.Location = new System.Drawing.Point(0, 9);
			this._gbPrintRange.Name = "_gbPrintRange";
			this._gbPrintRange.Size = new System.Drawing.Size(377, 78);
			this._gbPrintRange.TabIndex = 4;
			this._gbPrintRange.TabStop = false;
			this._gbPrintRange.Text = "印刷範囲";
			// 
			// _nudTaskPerPage
			// 
			this._nudTaskPerPage.Location = new System.Drawing.Point(263, 46);
			this._nudTaskPerPage.Name = "_nudTaskPerPage";
			this._nudTaskPerPage.Size = new System.Drawing.Size(43, 19);
			this._nudTaskPerPage.TabIndex = 7;
			this._nudTaskPerPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// _nudDayPerPage
			// 
			this._nudDayPerPage.Location = new System.Drawing.Point(263, 19);
			this._nudDayPerPage.Name = "_nudDayPerPage";
			this._nudDayPerPage.Size = new System.Drawing.Size(43, 19);
			this._nudDayPerPage.TabIndex = 6;
			this._nudDayPerPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// _lblTaskPerPage
			// 
			this._lblTaskPerPage.AutoSize = true;
			this._lblTaskPerPage.Location = new System.Drawing.Point(168, 48);
			this._lblTaskPerPage.Name = "_lblTaskPerPage";
			this._lblTaskPerPage.Size = new System.Drawing.Size(88, 12);
			this._lblTaskPerPage.TabIndex = 5;
			this._lblTaskPerPage.Text = "1ページのタスク数";
			// 
			// _lblDayPerPage
			// 
			this._lblDayPerPage.AutoSize = true;
			this._lblDayPerPage.Location = new System.Drawing.Point(181, 23);
			this._lblDayPerPage.Name = "_lblDayPerPage";
			this._lblDayPerPage.Size = new System.Drawing.Size(75, 12);
			this._lblDayPerPage.TabIndex = 4;
			this._lblDayPerPage.Text = "1ページの日数";
			// 
			// _lblEndDate
			// 
			this._lblEndDate.AutoSize = true;
			this._lblEndDate.Location = new System.Drawing.Point(17, 48);
			this._lblEndDate.Name = "_lblEndDate";
			this._lblEndDate.Size = new System.Drawing.Size(41, 12);
			this._lblEndDate.TabIndex = 3;
			this._lblEndDate.Text = "終了日";
			// 
			// _lblStartDate
			// 
			this._lblStartDate.AutoSize = true;
			this._lblStartDate.Location = new System.Drawing.Point(17, 23);
			this._lblStartDate.Name = "_lblStartDate";
			this._lblStartDate.Size = new System.Drawing.Size(41, 12);
			this._lblStartDate.TabIndex = 2;
			this._lblStartDate.Text = "開始日";
			// 
			// _dtpEndDate
			// 
			this._dtpEndDate.CustomFormat = "yyyy/MM/dd";
			this._dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this._dtpEndDate.Location = new System.Drawing.Point(64, 45);
			this._dtpEndDate.Name = "_dtpEndDate";
			this._dtpEndDate.Size = new System.Drawing.Size(85, 19);
			this._dtpEndDate.TabIndex = 1;
			// 
			// _dtpStartDate
			// 
			this._dtpStartDate.CustomFormat = "yyyy/MM/dd";
			this._dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this._dtpStartDate.Location = new System.Drawing.Point(64, 20);
			this._dtpStartDate.Name = "_dtpStartDate";
			this._dtpStartDate.Size = new System.Drawing.Size(85, 19);
			this._dtpStartDate.TabIndex = 0;
			// 
			// _pnlPrintSettingContainer
			// 
			this._pnlPrintSettingContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlPrintSettingContainer.Location = new System.Drawing.Point(0, 153);
			this._pnlPrintSettingContainer.Name = "_pnlPrintSettingContainer";
			this._pnlPrintSettingContainer.Size = new System.Drawing.Size(377, 4);
			this._pnlPrintSettingContainer.TabIndex = 5;
			// 
			// CnGanttChartPageSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(393, 421);
			this.Name = "CnGanttChartPageSettingForm";
			this._pnlExtendedContainer.ResumeLayout(false);
			this._pnlPageSettingContainer.ResumeLayout(false);
			this._gbProgress.ResumeLayout(false);
			this._gbProgress.PerformLayout();
			this._gbPrintRange.ResumeLayout(false);
			this._gbPrintRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._nudTaskPerPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._nudDayPerPage)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
