namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints {
	partial class CnGanttChartPrintSettingForm {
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
			this.SuspendLayout();
			// 
			// _pnlExtendedContainer
			// 
			this._pnlExtendedContainer.Size = new System.Drawing.Size( 404, 156 );
			// 
			// CnGanttChartPrintSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 420, 420 );
			this.Name = "CnGanttChartPrintSettingForm";
			this.Text = "印刷設定";
			this.ResumeLayout( false );

		}

		#endregion
	}
}
