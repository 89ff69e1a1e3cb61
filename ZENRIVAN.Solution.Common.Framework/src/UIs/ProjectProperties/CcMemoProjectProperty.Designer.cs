namespace ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties
{
	partial class CcMemoProjectProperty
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">If this value is true, managed resources are disposed.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this._lblMemo = new System.Windows.Forms.Label();
			this._txtMemo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// _lblMemo
			// 
			this._lblMemo.AutoSize = true;
			this._lblMemo.Location = new System.Drawing.Point(2, 2);
			this._lblMemo.Name = "_lblMemo";
			this._lblMemo.Size = new System.Drawing.Size(22, 12);
			this._lblMemo.TabIndex = 0;
			this._lblMemo.Text = "メモ";
			// 
			// _txtMemo
			// 
			this._txtMemo.AcceptsReturn = true;
			this._txtMemo.Location = new System.Drawing.Point(4, 20);
			this._txtMemo.Multiline = true;
			this._txtMemo.Name = "_txtMemo";
			this._txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this._txtMemo.Size = new System.Drawing.Size(353, 320);
			this._txtMemo.TabIndex = 1;
			this._txtMemo.WordWrap = false;
			// 
			// CcMemoProjectProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._lblMemo);
			this.Controls.Add(this._txtMemo);
			this.Name = "CcMemoProjectProperty";
			this.Size = new System.Drawing.Size(360, 360);
			this.Load += new System.EventHandler(this.CcMemoProjectProperty_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label _lblMemo;
		private System.Windows.Forms.TextBox _txtMemo;
	}
}
