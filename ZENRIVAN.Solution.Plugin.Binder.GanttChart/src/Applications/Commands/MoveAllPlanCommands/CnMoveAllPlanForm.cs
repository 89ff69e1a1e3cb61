/*
 * Dialog that asks for the number of days by which to move all plans. The caller sets MaxLeftDelta
 * and MaxRightDelta, which become the minimum and maximum of the numeric box when the form loads.
 * The box starts at Delta clamped into that range. When the dialog closes with OK, through the
 * button or the Enter key, the box's value is copied back into Delta for the caller to read;
 * cancelling leaves Delta unchanged.
 */
using System;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MoveAllPlanCommands
{
	public class CnMoveAllPlanForm : ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.CgDisposableForm , InMoveAllPlanForm
	{
		#region コンストラクタ・デストラクタ

		/// <summary>
		/// コンストラクタ
		/// <summary>
		public CnMoveAllPlanForm()
		{
			InitializeInstance();

			InitializeComponent();
		}

		/// <summary>
		/// デストラクタ
		/// <summary>
		~CnMoveAllPlanForm()
		{
			Dispose(false);
		}

		/// <summary>
		/// オブジェクトの破棄
		/// <summary>
		protected override void DisposeCore(bool disposing)
		{
			if(disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 移動日数
		/// </summary>
		public Int32 Delta
		{
			get{ return _delta; }
			// Only the form writes Delta, from the numeric box when closing with OK.
			private set
			{
				Int32 newValue = value;

				if(newValue != _delta)
				{
					_delta = newValue;
				}
			}
		}
		private Int32 _delta;

		/// <summary>
		/// 移動日数最小値
		/// </summary>
		public Int32 MaxLeftDelta
		{
			// Write-only from outside: the caller supplies the bound and only the form reads it,
			// when it loads.
			private get{ return _maxLeftDelta; }
			set
			{
				Int32 newValue = value;

				if(newValue != _maxLeftDelta)
				{
					_maxLeftDelta = newValue;
				}
			}
		}
		private Int32 _maxLeftDelta;

		/// <summary>
		/// 移動日数最大値
		/// </summary>
		public Int32 MaxRightDelta
		{
			private get{ return _maxRightDelta; }
			set
			{
				Int32 newValue = value;

				if(newValue != _maxRightDelta)
				{
					_maxRightDelta = newValue;
				}
			}
		}
		private Int32 _maxRightDelta;

		#endregion

		#region Windows フォームデザイナで生成されたコード

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this._pnlTopSpacer = new System.Windows.Forms.Panel();
			this._pnlLeftSpacer = new System.Windows.Forms.Panel();
			this._pnlBottomSpacer = new System.Windows.Forms.Panel();
			this._pnlRightSpacer = new System.Windows.Forms.Panel();
			this._pnlContainer = new System.Windows.Forms.Panel();
			this._nudDelta = new System.Windows.Forms.NumericUpDown();
			this._lblDate = new System.Windows.Forms.Label();
			this._btnCancel = new System.Windows.Forms.Button();
			this._btnOK = new System.Windows.Forms.Button();
			this._pnlContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._nudDelta)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlTopSpacer
			// 
			this._pnlTopSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnlTopSpacer.Location = new System.Drawing.Point(0, 0);
			this._pnlTopSpacer.Name = "_pnlTopSpacer";
			this._pnlTopSpacer.Size = new System.Drawing.Size(191, 8);
			this._pnlTopSpacer.TabIndex = 0;
			// 
			// _pnlLeftSpacer
			// 
			this._pnlLeftSpacer.Dock = System.Windows.Forms.DockStyle.Left;
			this._pnlLeftSpacer.Location = new System.Drawing.Point(0, 8);
			this._pnlLeftSpacer.Name = "_pnlLeftSpacer";
			this._pnlLeftSpacer.Size = new System.Drawing.Size(8, 80);
			this._pnlLeftSpacer.TabIndex = 1;
			// 
			// _pnlBottomSpacer
			// 
			this._pnlBottomSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnlBottomSpacer.Location = new System.Drawing.Point(8, 80);
			this._pnlBottomSpacer.Name = "_pnlBottomSpacer";
			this._pnlBottomSpacer.Size = new System.Drawing.Size(183, 8);
			this._pnlBottomSpacer.TabIndex = 2;
			// 
			// _pnlRightSpacer
			// 
			this._pnlRightSpacer.Dock = System.Windows.Forms.DockStyle.Right;
			this._pnlRightSpacer.Location = new System.Drawing.Point(183, 8);
			this._pnlRightSpacer.Name = "_pnlRightSpacer";
			this._pnlRightSpacer.Size = new System.Drawing.Size(8, 72);
			this._pnlRightSpacer.TabIndex = 3;
			// 
			// _pnlContainer
			// 
			this._pnlContainer.Controls.Add(this._nudDelta);
			this._pnlContainer.Controls.Add(this._lblDate);
			this._pnlContainer.Controls.Add(this._btnCancel);
			this._pnlContainer.Controls.Add(this._btnOK);
			this._pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlContainer.Location = new System.Drawing.Point(8, 8);
			this._pnlContainer.Name = "_pnlContainer";
			this._pnlContainer.Size = new System.Drawing.Size(175, 72);
			this._pnlContainer.TabIndex = 4;
			// 
			// _nudDelta
			// 
			this._nudDelta.Location = new System.Drawing.Point(71, 11);
			this._nudDelta.Name = "_nudDelta";
			this._nudDelta.Size = new System.Drawing.Size(52, 19);
			this._nudDelta.TabIndex = 1;
			this._nudDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// _lblDate
			// 
			this._lblDate.AutoSize = true;
			this._lblDate.Location = new System.Drawing.Point(15, 14);
			this._lblDate.Name = "_lblDate";
			this._lblDate.Size = new System.Drawing.Size(53, 12);
			this._lblDate.TabIndex = 0;
			this._lblDate.Text = "移動日数";
			// 
			// _btnCancel
			// 
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point(100, 49);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(75, 23);
			this._btnCancel.TabIndex = 3;
			this._btnCancel.Text = "キャンセル";
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// _btnOK
			// 
			this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOK.Location = new System.Drawing.Point(19, 49);
			this._btnOK.Name = "_btnOK";
			this._btnOK.Size = new System.Drawing.Size(75, 23);
			this._btnOK.TabIndex = 2;
			this._btnOK.Text = "OK";
			this._btnOK.UseVisualStyleBackColor = true;
			this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
			// 
			// CnMoveAllPlanForm
			// 
			this.AcceptButton = this._btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size(191, 88);
			this.Controls.Add(this._pnlContainer);
			this.Controls.Add(this._pnlRightSpacer);
			this.Controls.Add(this._pnlBottomSpacer);
			this.Controls.Add(this._pnlLeftSpacer);
			this.Controls.Add(this._pnlTopSpacer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CnMoveAllPlanForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "全計画移動";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CnMoveAllPlanForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CnMoveAllPlanForm_FormClosing);
			this.Load += new System.EventHandler(this.CnMoveAllPlanForm_Load);
			this._pnlContainer.ResumeLayout(false);
			this._pnlContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._nudDelta)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		#region フィールド

		private System.Windows.Forms.Panel _pnlTopSpacer;
		private System.Windows.Forms.Panel _pnlLeftSpacer;
		private System.Windows.Forms.Panel _pnlBottomSpacer;
		private System.Windows.Forms.Panel _pnlRightSpacer;
		private System.Windows.Forms.Panel _pnlContainer;
		private System.Windows.Forms.Button _btnOK;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Label _lblDate;
		private System.Windows.Forms.NumericUpDown _nudDelta;

		#endregion

		#region 挙動

		#region 更新モード列挙型

		/// <summary>
		/// 更新モード列挙型
		/// <summary>
		private enum EnUpdateMode
		{
			/// <summary>
			/// Initialize is the only mode, used once when the form loads.
			/// </summary>
			Initialize= 0	// 初期化
		}

		#endregion

		#region イベントハンドラ

		private void CnMoveAllPlanForm_Load( object sender , System.EventArgs e )
		{
			InitializeForm();
		}

		private void CnMoveAllPlanForm_FormClosing( object sender , System.Windows.Forms.FormClosingEventArgs e )
		{
			// Checked during closing so Delta is taken from the box before the form goes away; any
			// other result leaves Delta as it was.
			if(DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// OKの場合は､画面項目の取得

				GetFormData();
			}
		}

		private void CnMoveAllPlanForm_FormClosed( object sender , System.Windows.Forms.FormClosedEventArgs e )
		{
			TerminateForm();
		}

		#endregion

		#region コントロールイベントハンドラ

		private void _btnOK_Click( object sender , System.EventArgs e )
		{
			// The designer also gives this button DialogResult.OK; setting it here and calling
			// Close makes the FormClosing handler see OK.
			DialogResult = System.Windows.Forms.DialogResult.OK;

			Close();
		}

		private void _btnCancel_Click( object sender , System.EventArgs e )
		{
			// Cancel reaches FormClosing with a result other than OK, so Delta is not read.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;

			Close();
		}

		#endregion

		#endregion

		#region パーツ

		#region インスタンス

		/// <summary>
		/// 初期化
		/// <summary>
		private void InitializeInstance()
		{
			// プロパティ変数

			_delta				= 0;
			// Bounds start at 0, so a caller that sets neither gets a box fixed at 0.
			_maxLeftDelta		= 0;
			_maxRightDelta		= 0;
		}

		/// <summary>
		/// 破棄
		/// <summary>
		private void TerminateInstance()
		{
		}

		#endregion

		#region フォーム

		/// <summary>
		/// フォーム初期化
		/// <summary>
		private void InitializeForm()
		{
			// Runs from Load, so bounds the caller set after construction are already in place.
			UpdateForm(EnUpdateMode.Initialize);
		}

		/// <summary>
		/// フォーム破棄
		/// <summary>
		private void TerminateForm()
		{
		}

		/// <summary>
		/// フォーム更新
		/// <summary>
		private void UpdateForm(EnUpdateMode updateMode)
		{
			switch(updateMode)
			{
				case EnUpdateMode.Initialize:

					// コントロール

					SetDeltaNumericUpDownMin();
					SetDeltaNumericUpDownMax();
					// Value is set after Minimum and Maximum so it is checked against the new
					// bounds. A Delta outside MaxLeftDelta..MaxRightDelta is brought within
					// them.
					SetDeltaNumericUpDownValue();

					break;
			}
		}

		/// <summary>
		/// フォームデータ取得
		/// <summary>
		private void GetFormData()
		{
			GetDeltaNumericUpDownValue();
		}

		/// <summary>
		/// 移動日数Numericの最小値設定
		/// <summary>
		private void SetDeltaNumericUpDownMin()
		{
			// The caller's MaxLeftDelta becomes the smallest day count the box accepts.
			_nudDelta.Minimum = MaxLeftDelta;
		}

		/// <summary>
		/// 移動日数Numericの最大値設定
		/// <summary>
		private void SetDeltaNumericUpDownMax()
		{
			_nudDelta.Maximum = MaxRightDelta;
		}

		/// <summary>
		/// 移動日数Numericの値設定
		/// <summary>
		private void SetDeltaNumericUpDownValue()
		{
			// Example: bounds -5 and 10 with Delta 12 give 10, and with Delta -8 give -5.
			// NumericUpDown throws when Value falls outside Minimum..Maximum, so the clamp
			// prevents that.
			_nudDelta.Value = Math.Max(_nudDelta.Minimum, Math.Min(_nudDelta.Maximum, Delta));
		}

		/// <summary>
		/// 移動日数Numericの値取得
		/// <summary>
		private void GetDeltaNumericUpDownValue()
		{
			// The decimal value is cast to Int32; the box's bounds come from Int32 values, so the
			// cast fits.
			Delta = (Int32)_nudDelta.Value;
		}

		#endregion

		#endregion
	}
}
