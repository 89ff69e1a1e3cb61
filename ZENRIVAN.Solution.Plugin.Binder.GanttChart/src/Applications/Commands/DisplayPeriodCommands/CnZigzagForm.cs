/*
 * Dialog for choosing a whole number of days between 1 and 70, exposed through DisplayPeriod. On
 * Load, UpdateForm in Initialize mode sets the up-down's Minimum, then its Maximum, then its Value
 * from DisplayPeriod. When the form closes with DialogResult OK, FormClosing copies the up-down
 * value back into DisplayPeriod. Any other close leaves DisplayPeriod at the value it had before
 * the dialog was shown. The backing field starts at 1, so a form whose period was never set still
 * opens inside the allowed range.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPeriodCommands {
	// 表示日数
	public partial class CnZigzagForm : CgDisposableForm, InDisplayPeriodForm {
		// 表示日数
		private int _displayPeriod;

		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		public CnZigzagForm() {
			// インスタンスメンバを初期化します
			InitializeInstance();

			// デザイナ部分を初期化します
			InitializeComponent();
		}
		// デストラクタ
		~CnZigzagForm() {
			// クラスデストラクタに破棄処理を依頼します
			Dispose( false );
		}

		//-----------------------------------------------------------------------------------
		// 異常系処理
		//-----------------------------------------------------------------------------------

		// 破棄処理
		protected override void DisposeCore( bool disposing ) {
			// TerminateInstance runs only on explicit disposal. The finalizer passes false, so it
			// never reaches this branch.
			if ( disposing ) {
				TerminateInstance();
			}

			// 基本クラスを破棄します
			base.DisposeCore( disposing );
		}

		//-----------------------------------------------------------------------------------
		// 正常系処理
		//-----------------------------------------------------------------------------------

		// 表示日数
		public int DisplayPeriod {
			get {
				return _displayPeriod;
			}
			set {
				if ( value != _displayPeriod ) {
					_displayPeriod = value;
				}
			}
		}

		//-----------------------------------------------------------------------------------
		// イベント処理
		//-----------------------------------------------------------------------------------

		// フォーム ロード イベント
		private void CnDisplayPeriodForm_Load( object sender, EventArgs e ) {
			// フォームを初期化します
			InitializeForm();
		}
		// フォーム クローズング イベント
		private void CnDisplayPeriodForm_FormClosing( object sender, FormClosingEventArgs e ) {
			// Only an OK result writes back. Cancel, Escape through CancelButton, or any other
			// close keeps the previous DisplayPeriod.
			if ( DialogResult == DialogResult.OK ) {
				GetFormData();
			}
		}
		// フォーム クローズド イベント
		private void CnDisplayPeriodForm_FormClosed( object sender, FormClosedEventArgs e ) {
			// フォームを終了させます
			TerminateForm();
		}
		// ｢ＯＫ｣ボタン クリック イベント
		private void _btnOK_Click( object sender, EventArgs e ) {
			// The designer already gives this button DialogResult OK. Setting it here before Close
			// guarantees that FormClosing sees OK and reads the up-down value.
			DialogResult = DialogResult.OK;
			Close();
		}
		// ｢キャンセル｣ボタン クリック イベント
		private void _btnCancel_Click( object sender, EventArgs e ) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

		//-----------------------------------------------------------------------------------
		// インスタンス処理
		//-----------------------------------------------------------------------------------

		// インスタンスメンバを初期化します
		private void InitializeInstance() {
			// 1 equals the up-down's Minimum. Assigning it to Value on load therefore stays in
			// range even when DisplayPeriod is never assigned.
			_displayPeriod = 1;
		}
		// インスタンスメンバを終了させます
		private void TerminateInstance() {
		}

		//-----------------------------------------------------------------------------------
		// フォーム処理
		//-----------------------------------------------------------------------------------

		// フォームを初期化
		private void InitializeForm() {
			UpdateForm( EnUpdateMode.Initialize );
		}
		// フォームを終了させる
		private void TerminateForm() {
		}

		// フォームを更新
		private void UpdateForm( EnUpdateMode updateMode ) {
			EnUpdateMode eum = updateMode;
			switch ( eum ) {
				// Minimum and Maximum are set before Value because NumericUpDown rejects a Value
				// outside its current range. A period of 1 therefore passes the bounds check on
				// load.
				case EnUpdateMode.Initialize:
					// 表示日数数値アップダウン最小値を設定します
					SetDisplayPeriodNumericUpDownMin();

					// 表示日数数値アップダウン最大値を設定します
					SetDisplayPeriodNumericUpDownMax();

					// 表示日数数値アップダウンを設定します
					SetDisplayPeriodNumericUpDownValue();
					break;
			}
		}

		// フォームのデータを取得します
		private void GetFormData() {
			// 表示日数数値アップダウンを取得します
			GetDisplayPeriodNumericUpDownValue();
		}

		// ｢表示日数数値アップダウン最小値｣を設定します
		private void SetDisplayPeriodNumericUpDownMin() {
			_nudDisplayPeriod.Minimum = 1;
		}

		// ｢表示日数数値アップダウン最大値｣を設定します
		private void SetDisplayPeriodNumericUpDownMax() {
			_nudDisplayPeriod.Maximum = 70;
		}

		// ｢表示日数数値アップダウン値｣を設定します
		private void SetDisplayPeriodNumericUpDownValue() {
			// A DisplayPeriod below 1 or above 70 makes this assignment throw
			// ArgumentOutOfRangeException. For example, a period of 80 exceeds Maximum 70.
			_nudDisplayPeriod.Value = DisplayPeriod;
		}

		// ｢表示日数数値アップダウン値｣を取得します
		private void GetDisplayPeriodNumericUpDownValue() {
			// Value is a decimal within 1..70, and the cast truncates it toward zero. The designer
			// leaves DecimalPlaces at its default of 0, so the value is normally whole already.
			DisplayPeriod = ( int ) _nudDisplayPeriod.Value;
		}

		/// <summary>
		/// Only one mode exists, so the switch in UpdateForm acts on Initialize alone.
		/// </summary>
		private enum EnUpdateMode {
			Initialize,
		}
	}
}
