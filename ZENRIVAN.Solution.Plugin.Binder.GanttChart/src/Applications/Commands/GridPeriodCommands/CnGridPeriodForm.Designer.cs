using System;

using System.Drawing;
using System.Windows.Forms;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.GridPeriodCommands
{
    public partial class CnGridPeriodForm
    {
        #region Constructor/Destructor

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Components

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel _pnlTopSpacer;
        private System.Windows.Forms.Panel _pnlLeftSpacer;
        private System.Windows.Forms.Panel _pnlBottomSpacer;
        private System.Windows.Forms.Panel _pnlRightSpacer;
        private System.Windows.Forms.Panel _pnlContainer;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.DateTimePicker _dtpStartDate;
        private System.Windows.Forms.Label _lblStartDate;
        private System.Windows.Forms.Label _lblEndDate;
        private System.Windows.Forms.DateTimePicker _dtpEndDate;
        private System.Windows.Forms.Label _lblFromTo;
        private System.Windows.Forms.Label _lblDescription;

        #endregion

        #region Components Initializing

        private void InitializeComponent()
        {
            this._pnlTopSpacer = new System.Windows.Forms.Panel();
            this._pnlLeftSpacer = new System.Windows.Forms.Panel();
            this._pnlBottomSpacer = new System.Windows.Forms.Panel();
            this._pnlRightSpacer = new System.Windows.Forms.Panel();
            this._pnlContainer = new System.Windows.Forms.Panel();
            this._lblDescription = new System.Windows.Forms.Label();
            this._lblFromTo = new System.Windows.Forms.Label();
            this._lblEndDate = new System.Windows.Forms.Label();
            this._dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this._lblStartDate = new System.Windows.Forms.Label();
            this._dtpStartDate = new System.Windows.Forms.DateTimePicker();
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
            this._pnlTopSpacer.Size = new System.Drawing.Size(327, 8);
            this._pnlTopSpacer.TabIndex = 0;
            // 
            // _pnlLeftSpacer
            // 
            this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlLeftSpacer.Location = new System.Drawing.Point(0, 8);
            this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
            this._pnlLeftSpacer.Size = new System.Drawing.Size(8, 218);
            this._pnlLeftSpacer.TabIndex = 1;
            // 
            // _pnlBottomSpacer
            // 
            this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottomSpacer.Location = new System.Drawing.Point(8, 218);
            this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
            this._pnlBottomSpacer.Size = new System.Drawing.Size(319, 8);
            this._pnlBottomSpacer.TabIndex = 2;
            // 
            // _pnlRightSpacer
            // 
            this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlRightSpacer.Location = new System.Drawing.Point(319, 8);
            this._pnlRightSpacer.Name = "_pnlRightSpacer";
            this._pnlRightSpacer.Size = new System.Drawing.Size(8, 210);
            this._pnlRightSpacer.TabIndex = 3;
            // 
            // _pnlContainer
            // 
            this._pnlContainer.Controls.Add(this._lblDescription);
            this._pnlContainer.Controls.Add(this._lblFromTo);
            this._pnlContainer.Controls.Add(this._lblEndDate);
            this._pnlContainer.Controls.Add(this._dtpEndDate);
            this._pnlContainer.Controls.Add(this._lblStartDate);
            this._pnlContainer.Controls.Add(this._dtpStartDate);
            this._pnlContainer.Controls.Add(this._btnCancel);
            this._pnlContainer.Controls.Add(this._btnOK);
            this._pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlContainer.Location = new System.Drawing.Point(8, 8);
            this._pnlContainer.Name = "_pnlContainer";
            this._pnlContainer.Size = new System.Drawing.Size(311, 210);
            this._pnlContainer.TabIndex = 4;
            // 
            // _lblDescription
            // 
            this._lblDescription.Location = new System.Drawing.Point(11, 55);
            this._lblDescription.Name = "_lblDescription";
            this._lblDescription.Size = new System.Drawing.Size(293, 129);
            this._lblDescription.TabIndex = 5;
            this._lblDescription.Text = "・現在の期間\r\n    9999/99/99 ～ 9999/99/99\r\n\r\n・以下の条件内で設定して下さい。\r\n    開始日 ： 9999/99/99 ～ 9999/99/99" +
                "\r\n    終了日 ： 9999/99/99 ～ 9999/99/99\r\n    期\u3000 間 ： 9 年以内\r\n\r\n・本画面で設定した期間が長ければ長いほど、\r\n  またタスク数が多ければ多い" +
                "ほど処理時間が長くなります。";
            // 
            // _lblFromTo
            // 
            this._lblFromTo.AutoSize = true;
            this._lblFromTo.Location = new System.Drawing.Point(148, 20);
            this._lblFromTo.Name = "_lblFromTo";
            this._lblFromTo.Size = new System.Drawing.Size(17, 12);
            this._lblFromTo.TabIndex = 2;
            this._lblFromTo.Text = "～";
            // 
            // _lblEndDate
            // 
            this._lblEndDate.AutoSize = true;
            this._lblEndDate.Location = new System.Drawing.Point(176, 21);
            this._lblEndDate.Name = "_lblEndDate";
            this._lblEndDate.Size = new System.Drawing.Size(41, 12);
            this._lblEndDate.TabIndex = 3;
            this._lblEndDate.Text = "終了日";
            // 
            // _dtpEndDate
            // 
            this._dtpEndDate.CustomFormat = "yyyy/MM/dd";
            this._dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._dtpEndDate.Location = new System.Drawing.Point(219, 17);
            this._dtpEndDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this._dtpEndDate.Name = "_dtpEndDate";
            this._dtpEndDate.Size = new System.Drawing.Size(85, 19);
            this._dtpEndDate.TabIndex = 4;
            // 
            // _lblStartDate
            // 
            this._lblStartDate.AutoSize = true;
            this._lblStartDate.Location = new System.Drawing.Point(6, 21);
            this._lblStartDate.Name = "_lblStartDate";
            this._lblStartDate.Size = new System.Drawing.Size(41, 12);
            this._lblStartDate.TabIndex = 0;
            this._lblStartDate.Text = "開始日";
            // 
            // _dtpStartDate
            // 
            this._dtpStartDate.CustomFormat = "yyyy/MM/dd";
            this._dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._dtpStartDate.Location = new System.Drawing.Point(48, 17);
            this._dtpStartDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this._dtpStartDate.Name = "_dtpStartDate";
            this._dtpStartDate.Size = new System.Drawing.Size(85, 19);
            this._dtpStartDate.TabIndex = 1;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(237, 187);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 7;
            this._btnCancel.Text = "キャンセル";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.Location = new System.Drawing.Point(156, 187);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(75, 23);
            this._btnOK.TabIndex = 6;
            this._btnOK.Text = "OK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // CnGridPeriodForm
            // 
            this.AcceptButton = this._btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(327, 226);
            this.Controls.Add(this._pnlContainer);
            this.Controls.Add(this._pnlRightSpacer);
            this.Controls.Add(this._pnlBottomSpacer);
            this.Controls.Add(this._pnlLeftSpacer);
            this.Controls.Add(this._pnlTopSpacer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CnGridPeriodForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グリッド期間";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CnGridPeriodForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CnGridPeriodForm_FormClosing);
            this.Load += new System.EventHandler(this.CnGridPeriodForm_Load);
            this._pnlContainer.ResumeLayout(false);
            this._pnlContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
