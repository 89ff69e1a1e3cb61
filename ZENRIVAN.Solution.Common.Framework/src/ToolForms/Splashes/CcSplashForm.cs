/*
 * Runs a borderless splash window that shows a progress message and a version string. Callers set
 * Message and Version, which only store the text in volatile fields, and then call
 * UpdateSplashForm, which copies both into their labels and repaints them. The labels keep their
 * designer placeholder text until the first update. IsActivated turns true once the form has been
 * activated, so a caller can poll it to see that the window is up.
 */
#region NameSpaces

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.Splashes;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.ToolForms.Splashes {
	/// <summary>
	/// スプラッシュフォームクラス
	/// </summary>
	public class CcSplashForm : CgDisposableForm, IgSplashForm {
		#region Controls

		/// <summary>
		/// コンポーネント
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// メッセージラベル
		/// </summary>
		private System.Windows.Forms.Label _lblMessage;

		/// <summary>
		/// 著作権ラベル
		/// </summary>
		private System.Windows.Forms.Label _lblCopyright;

		/// <summary>
		/// バージョンラベル
		/// </summary>
		private System.Windows.Forms.Label _lblVersion;

		#endregion

		#region Variables

		/// <summary>
		/// メッセージ
		/// </summary>
		private volatile string _message;

		/// <summary>
		/// バージョン
		/// </summary>
		private volatile string _version;

		/// <summary>
		/// アクティビティ判定
		/// </summary>
		private volatile bool _isActivated;

		#endregion

		#region Visual Studio Generated Codes

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			// The container is disposed only on an explicit dispose; a finalizer pass leaves
			// managed objects alone.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// The base dispose must still run in both cases, after the container is released.
			base.Dispose(disposing);
		}

		/// <summary>
		/// コンポーネント構造の初期化
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CcSplashForm));
			this._lblMessage = new System.Windows.Forms.Label();
			this._lblCopyright = new System.Windows.Forms.Label();
			this._lblVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _lblMessage
			// 
			this._lblMessage.BackColor = System.Drawing.Color.Transparent;
			this._lblMessage.ForeColor = System.Drawing.Color.White;
			this._lblMessage.Location = new System.Drawing.Point(93, 138);
			this._lblMessage.Name = "_lblMessage";
			this._lblMessage.Padding = new System.Windows.Forms.Padding(5);
			this._lblMessage.Size = new System.Drawing.Size(256, 109);
			this._lblMessage.TabIndex = 0;
			this._lblMessage.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX\r\nXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX\r\nXXXXXXXXXXXXX" +
				"XXXXXXXXXXXXXXXXXXXXX\r\nXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX\r\nXXXXXXXXXXXXXXXXXXXXXXXX" +
				"XXXXXXXXX";
			// 
			// _lblCopyright
			// 
			this._lblCopyright.BackColor = System.Drawing.Color.Gainsboro;
			this._lblCopyright.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblCopyright.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lblCopyright.ForeColor = System.Drawing.Color.Black;
			this._lblCopyright.Location = new System.Drawing.Point(93, 260);
			this._lblCopyright.Name = "_lblCopyright";
			this._lblCopyright.Size = new System.Drawing.Size(278, 17);
			this._lblCopyright.TabIndex = 1;
			this._lblCopyright.Text = "Copyright (C) 2006 - 2009 QuariVio All rights reserved.";
			this._lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _lblVersion
			// 
			this._lblVersion.BackColor = System.Drawing.Color.Transparent;
			this._lblVersion.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lblVersion.ForeColor = System.Drawing.Color.White;
			this._lblVersion.Location = new System.Drawing.Point(29, 52);
			this._lblVersion.Name = "_lblVersion";
			this._lblVersion.Size = new System.Drawing.Size(180, 18);
			this._lblVersion.TabIndex = 2;
			this._lblVersion.Text = "Version 999.999.999";
			this._lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CcSplashForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(380, 285);
			this.ControlBox = false;
			this.Controls.Add(this._lblVersion);
			this.Controls.Add(this._lblCopyright);
			this.Controls.Add(this._lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CcSplashForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Activated += new System.EventHandler(this.CcSplashForm_Activated);
			this.ResumeLayout(false);

		}
		#endregion

		#region Enums

		/// <summary>
		/// 更新モード
		/// </summary>
		private enum EcUpdateMode : int {
			/// <summary>
			/// 更新
			/// </summary>
			Update = 0,
		}

		#endregion

		#region Constructions&Destructor

		/// <summary>
		/// 唯一のコンストラクタ
		/// </summary>
		public CcSplashForm() {
			//インスタンス初期化
			InitializeInstance();

			// フォーム デザイナ サポートに必要 です。
			InitializeComponent();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcSplashForm() {
			// Passing false makes DisposeCore skip TerminateInstance during finalization.
			Dispose(false);
		}

		/// <summary>
		/// 解放処理
		/// </summary>
		/// <param name="disposing">true 明示された解放 ， false ファイナライザからの解放</param>
		protected override void DisposeCore(bool disposing) {
			// Instance cleanup runs only on an explicit dispose, never from the finalizer.
			if (disposing == true) {
				//インスタンス消去
				TerminateInstance();
			}

			//基本クラスの解放処理
			base.DisposeCore(disposing);
		}

		#endregion

		#region IgSplashForm メンバ

		/// <summary>
		/// メッセージ
		/// </summary>
		public string Message {
			// Write-only. The value is not shown until UpdateSplashForm runs, and null is stored
			// as "" so the label never gets null text.
			set {
				//設定
				string message = value;
				//実体がなければ ， ""
				message = CgInstanceUtil.IsNull(message) ? "" : message;

				//更新
				_message = message;
			}
		}

		/// <summary>
		/// バージョン
		/// </summary>
		public string Version {
			// Same rule as Message: null becomes "", and the label changes only on the next
			// UpdateSplashForm.
			set {
				//設定
				string version = value;
				//実体がなければ ， ""
				version = CgInstanceUtil.IsNull(version) ? "" : version;

				//更新
				_version = version;
			}
		}

		/// <summary>
		/// アクティビティ判定
		/// </summary>
		public bool IsActivated {
			get {
				// The field is volatile, so a read from another thread sees the latest write made
				// by the Activated handler.
				return _isActivated;
			}
		}

		/// <summary>
		/// フォームアクティブイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベントパラメータ</param>
		private void CcSplashForm_Activated(object sender, EventArgs e) {
			//アクティビティ処理
			_isActivated = true;
		}

		/// <summary>
		/// 更新
		/// </summary>
		public void UpdateSplashForm() {
			//更新処理
			UpdateForm(EcUpdateMode.Update);
		}

		#endregion

		#region Privates

		/// <summary>
		/// インスタンス初期化
		/// </summary>
		private void InitializeInstance() {
			//データの初期化
			ClearData();
		}

		/// <summary>
		/// メッセージ消去
		/// </summary>
		private void ClearMessage() {
			// Starting from "" means an update before any Message is set clears the placeholder
			// text.
			_message = "";
		}

		/// <summary>
		/// バージョン消去
		/// </summary>
		private void ClearVersion() {
			_version = "";
		}

		/// <summary>
		/// アクティビティ判定消去
		/// </summary>
		private void ClearIsActivated() {
			// Stays false until the form's Activated event fires.
			_isActivated = false;
		}

		/// <summary>
		/// データの消去
		/// </summary>
		private void ClearData() {
			//メッセージの初期化
			ClearMessage();
			//バージョンの初期化
			ClearVersion();
			//アクティビティ判定の初期化
			ClearIsActivated();
		}

		/// <summary>
		/// フォーム初期化
		/// </summary>
		private void InitializeForm() {
		}

		/// <summary>
		/// インスタンス消去
		/// </summary>
		private void TerminateInstance() {
		}

		/// <summary>
		/// フォーム更新
		/// </summary>
		/// <param name="updateMode">更新モード</param>
		private void UpdateForm(EcUpdateMode updateMode) {
			// The mode selects which labels to refresh; Update is the only defined mode.
			switch (updateMode) {
				// Message is set before version, and each label repaints on its own.
				case EcUpdateMode.Update:
					//メッセージの設定
					SetMessageText();
					//バージョンの設定
					SetVersionText();
					break;
				// Any other value refreshes nothing.
				default:
					break;
			}
		}

		/// <summary>
		/// メッセージ設定
		/// </summary>
		private void SetMessageText() {
			//メッセージの設定
			_lblMessage.Text = _message;
			// Update paints the label at once instead of waiting for the message loop, so the new
			// text appears even while the thread is busy.
			_lblMessage.Update();
		}

		/// <summary>
		/// バージョン設定
		/// </summary>
		private void SetVersionText() {
			//バージョンの設定
			_lblVersion.Text = _version;
			// Forces the version label to repaint immediately, as with the message label.
			_lblVersion.Update();
		}

		#endregion
	}
}
