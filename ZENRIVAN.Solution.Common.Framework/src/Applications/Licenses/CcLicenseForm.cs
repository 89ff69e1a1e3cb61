using System;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Licenses;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses {
	public partial class CcLicenseForm
			: CgDisposableForm, IcLicenseForm {

		#region 列挙型

		/// <summary>
		/// 更新モードを表現した列挙子です。
		/// </summary>
		private enum EcUpdateMode {
			/// <summary>
			/// 初期化が行われた
			/// </summary>
			Initialize = 0,

			/// <summary>
			/// 入力方法が変更された
			/// </summary>
			EntryTypeChanged = 1,

			/// <summary>
			/// フォーカスが変更された
			/// </summary>
			FocusChanged = 2,

			/// <summary>
			/// ライセンスキーが無効であった
			/// </summary>
			InvalidKey = 3
		}

		/// <summary>
		/// 入力キーインデックスを表現した列挙子です。
		/// </summary>
		private enum EpInputKeyIndex {
			/// <summary>
			/// キー１
			/// </summary>
			Key1 = 0,

			/// <summary>
			/// キー２
			/// </summary>
			Key2 = 1,

			/// <summary>
			/// キー３
			/// </summary>
			Key3 = 2,

			/// <summary>
			/// キー４
			/// </summary>
			Key4 = 3,

			/// <summary>
			/// キー５
			/// </summary>
			Key5 = 4,

			/// <summary>
			/// キー６
			/// </summary>
			Key6 = 5,

			/// <summary>
			/// キー７
			/// </summary>
			Key7 = 6,

			/// <summary>
			/// キー８
			/// </summary>
			Key8 = 7
		}

		#endregion

		#region 定数

		/// <summary>
		/// [ ライセンスキーの長さ ]  ( 32文字 )
		/// </summary>
		private const int _LENGTH_LICENSE_KEY = 32;

		/// <summary>
		/// [ 入力キーの長さ ]  ( 4文字 )
		/// </summary>
		private const int _LENGTH_INPUT_KEY = 4;

		#endregion

		#region コンストラクタ、デストラクタ

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="licenseState">ライセンス状態</param>
		public CcLicenseForm(EcLicenseState licenseState) {
			//  インスタンスを初期化する
			InitializeInstance(licenseState);

			//  コンポーネントを初期化する
			InitializeComponent();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CcLicenseForm() {
			// The finalizer passes false, so TerminateInstance is skipped on this path.
			Dispose(false);
		}

		/// <summary>
		/// このインスタンスを解放する前に呼び出すメソッドです。
		/// </summary>
		/// <param name="disposing">true  ： マネージアリーソースとアンマネージリソースを解放する。<br />false ： 
		/// 	アンマネージリソースだけを解放する。</param>
		protected override void DisposeCore(bool disposing) {
			// Releases the form's own references only on explicit disposal, not from the
			// finalizer.
			if (disposing) {
				//  インスタンスを終了する
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// ライセンスプロバイダです。
		/// </summary>
		private IcLicenseProvider LicenseProvider {
			get {
				// The global provider must implement IcLicenseProvider; otherwise this cast throws
				// InvalidCastException.
				IgLicenseManager licenseManager = CgLicenseManager.Global;
				IcLicenseProvider licenseProvider = (IcLicenseProvider)licenseManager.Provider;

				return licenseProvider;
			}
		}

		/// <summary>
		/// 登録されているキーの説明文です。
		/// </summary>
		private string RegisteredKeyDescription {
			get {
				EgDateTimeFormat dateTimeFormat = EgDateTimeFormat.YYYY_MM_DD_24HH_MM_SS;

				// The dates are read from the provider's current key each time this property is
				// read.
				DateTime useStartDate = LicenseProvider.LicenseKey.UseStartDate;
				DateTime useEndDate = LicenseProvider.LicenseKey.UseEndDate;

				string description
					= string.Format("有効なライセンスキーが既に登録されています。\r\n\r\n  有効期間 ： {0} ～ {1}\r\n\r\n変更する場合は、以下にライセンスキーを入力して下さい。"
						, CgDateTimeUtil.ToString(useStartDate, dateTimeFormat)
						, CgDateTimeUtil.ToString(useEndDate, dateTimeFormat));

				return description;
			}
		}

		/// <summary>
		/// 登録していないキーの説明文です。
		/// </summary>
		private string UnregisteredKeyDescription {
			get {
				string description = "以下に、ライセンスキーを入力して下さい。";

				return description;
			}
		}

		/// <summary>
		/// 無効なキーの説明文です。
		/// </summary>
		private string InvalidKeyDescription {
			get {
				string description = "登録されているライセンスキーが無効です。\r\n\r\n以下に有効なライセンスキーを入力して下さい。\r\n\r\n   (※ キャンセル時 ： 現在の無効なライセンスキーは削除されます。)";

				return description;
			}
		}

		/// <summary>
		/// 期限切れキーの説明文です。
		/// </summary>
		private string ExpiredKeyDescription {
			get {
				EgDateTimeFormat dateTimeFormat = EgDateTimeFormat.YYYY_MM_DD_24HH_MM_SS;

				DateTime useStartDate = LicenseProvider.LicenseKey.UseStartDate;
				DateTime useEndDate = LicenseProvider.LicenseKey.UseEndDate;

				string description
					= string.Format(
						"登録されているライセンスキーの有効期間が過ぎています。\r\n\r\n"
						+ "  有効期間 ： {0} ～ {1}\r\n\r\n"
						+ "以下に有効なライセンスキーを入力して下さい。\r\n\r\n"
						+ "   (※ キャンセル時 ： 現在の期間切れライセンスキーは削除されます。)"
						, CgDateTimeUtil.ToString(useStartDate, dateTimeFormat)
						, CgDateTimeUtil.ToString(useEndDate, dateTimeFormat));

				return description;
			}
		}

		/// <summary>
		/// 評価期間切れの説明文です。
		/// </summary>
		private string ExpiredTrialDescription {
			get {
				EgDateTimeFormat dateTimeFormat = EgDateTimeFormat.YYYY_MM_DD_24HH_MM_SS;

				// The trial period runs from the install date to the trial end date.
				DateTime installedDate = LicenseProvider.InstalledDate;
				DateTime trialEndDate = LicenseProvider.TrialEndDate;

				string description
					= string.Format(
						"評価期間が過ぎています。\r\n\r\n"
						+ "  評価期間 ： {0} ～ {1}\r\n\r\n"
						+ "以下に有効なライセンスキーを入力して下さい。"
						, CgDateTimeUtil.ToString(installedDate, dateTimeFormat)
						, CgDateTimeUtil.ToString(trialEndDate, dateTimeFormat));

				return description;
			}
		}

		#endregion

		#region イベントのハンドラ

		/// <summary>
		/// フォームがロードされた時に実行されるイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void CcLicenseForm_Load(
				object sender, EventArgs e) {
			//  フォームを初期化する
			InitializeForm();
		}

		/// <summary>
		/// フォームが閉じられる時に実行されるイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void CcLicenseForm_FormClosing(
				object sender, FormClosingEventArgs e) {
			//  ダイアログの結果が［OK］であるなら、
			if (this.DialogResult == DialogResult.OK) {
				//  フォームデータを取得する
				GetFormData();

				//  入力チェックを行う
				if (ValidateData()) {
					// Stores a clone rather than this form's own instance, because
					// TerminateInstance sets _licenseKey to null when the form is disposed.
					LicenseProvider.LicenseKey = (IcLicenseKey)_licenseKey.Clone();
				} else {
					// Cancelling the close keeps the dialog open so the user can correct the key.
					// The provider's key stays unchanged.
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// フォームが閉じられた時に実行されるイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void CcLicenseForm_FormClosed(
				object sender, FormClosedEventArgs e) {
			//  フォームを終了する
			TerminateForm();
		}

		/// <summary>
		/// ［OK］ボタンがクリックされた時に実行されるイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void _btnOk_Click(
				object sender, EventArgs e) {
			// Setting DialogResult closes the modal dialog and FormClosing checks it to decide
			// whether to validate and save. No extra Close: under Mono it ends the dialog even
			// when FormClosing cancels for a wrong key.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// ［キャンセル］ボタンがクリックされた時に実行されるイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void _btnCancel_Click(
				object sender, EventArgs e) {
			// Cancel skips validation, and the provider's key is not touched here.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// [ 入力方法選択 ]ラジオボタンのチェック状態が変更された時に実行されるイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void _rbEntryType_CheckedChanged(
				object sender, EventArgs e) {
			//  フォームの表示を更新する
			UpdateForm(EcUpdateMode.EntryTypeChanged);
		}

		/// <summary>
		/// [ 入力キーテキストボックス１、入力キーテキストボックス２、入力キーテキストボックス３、
		/// 入力キーテキストボックス４、入力キーテキストボックス５、入力キーテキストボックス６、
		/// 入力キーテキストボックス７、入力キーテキストボックス８、入力キー貼り付けテキストボックス ]テキスト
		/// ボックスがフォーカスを取得した時に実行されるイベントハンドラです。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void _txtKey_Enter(
				object sender, EventArgs e) {
			// Selecting the whole text on entry lets typing replace a box's content instead of
			// appending to it.
			UpdateForm(EcUpdateMode.FocusChanged);
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="licenseState">ライセンス状態</param>
		private void InitializeInstance(EcLicenseState licenseState) {
			// Runs before InitializeComponent in the constructor, so every field is set before any
			// control exists.
			_licenseKey = CreateLicenseKey();
			_inputKeys = CreateInputKeys();

			_licenseState = licenseState;
			// Separated entry is the default input method.
			_isInputType = true;
			_key = "";
			_pasteKey = "";

			//  ライセンス状態が有効なキーが登録されていた場合は、
			if (_licenseState == EcLicenseState.RegisteredKey) {
				// Only a registered valid key is preloaded; in every other state the boxes start
				// empty.
				_key = LicenseProvider.LicenseKey.Key;

				//  キーを分解する
				for (
						int keyIndex = (int)EpInputKeyIndex.Key1;
						keyIndex <= (int)EpInputKeyIndex.Key8;
						keyIndex++) {
					// Splits the registered key into eight 4-character parts. For example, index 2
					// takes characters 8 to 11. This assumes the stored key is at least 32
					// characters long; a shorter key makes Substring throw
					// ArgumentOutOfRangeException.
					_inputKeys[keyIndex] = _key.Substring(keyIndex * _LENGTH_INPUT_KEY, _LENGTH_INPUT_KEY);
				}

				//  貼り付け用のキー文字列にキー文字列を代入する
				_pasteKey = _key;
			}
		}

		/// <summary>
		/// インスタンスを終了します。
		/// </summary>
		private void TerminateInstance() {
			// Drops the references held by the form after disposal.
			_licenseKey = null;
			_key = null;
			_inputKeys = null;
			_pasteKey = null;
		}

		/// <summary>
		/// ライセンスキーを生成します。
		/// </summary>
		/// <returns>ライセンスキー</returns>
		private IcLicenseKey CreateLicenseKey() {
			IcLicenseKey licenseKey = new CcLicenseKey();

			return licenseKey;
		}

		/// <summary>
		/// 入力キーを生成します。
		/// </summary>
		/// <returns>入力キー</returns>
		private string[] CreateInputKeys() {
			string[] inputKeys = new string[_LENGTH_LICENSE_KEY];

			return inputKeys;
		}

		/// <summary>
		/// キーを検証します。
		/// </summary>
		/// <returns>キーチェック結果  ( true ： 検査成功、false ： 検査失敗 )</returns>
		private bool ValidateKey() {
			//  検査結果
			bool valid = true;
			//  エラーメッセージ
			string message = null;

			//  キーを復号する
			_licenseKey.Decrypt(_key);

			//  検査結果が検査成功であるなら、キーが妥当かを検査する
			if (valid) {
				// Reads the state produced by the Decrypt call above, so Decrypt must always run
				// first.
				valid = _licenseKey.IsValid;
			}

			//  検査結果が検査成功であるなら、キーが期限切れでないかを検査する
			if (valid) {
				// Expiry is checked only after IsValid succeeds, so an invalid key never reaches
				// the expiry check.
				valid = _licenseKey.IsUnexpired;
			}
			if (!valid) {
				message = "入力されたライセンスキーは正しくありません。";
			}

			// ShowError returns true only when it displayed a message, so the result is negated:
			// true here means the key passed. A valid key leaves message null, and no dialog
			// appears.
			return !(ShowError(message, EcUpdateMode.InvalidKey));
		}

		/// <summary>
		/// データを検査します。
		/// </summary>
		/// <returns>チェック結果  ( true ： 正常、 false ： 戻り値に異常 )</returns>
		private bool ValidateData() {
			//  チェック結果
			bool valid = true;

			//  キーを検証する
			if (valid) {
				valid = ValidateKey();
			}

			return valid;
		}

		/// <summary>
		/// フォームを初期化します。
		/// </summary>
		private void InitializeForm() {
			//  フォームの表示を更新する
			UpdateForm(EcUpdateMode.Initialize);
		}

		/// <summary>
		/// フォームを終了します。
		/// </summary>
		private void TerminateForm() {
		}

		/// <summary>
		/// フォームの表示を更新します。
		/// </summary>
		/// <param name="updateMode">更新モード</param>
		private void UpdateForm(EcUpdateMode updateMode) {
			switch (updateMode) {
				case EcUpdateMode.Initialize:
					SetFormHeight();
					SetDescriptionLabelText();
					SetEntryTypeRadioButtonChecked();
					// Replaces the designer's placeholder texts with the values prepared in
					// InitializeInstance.
					SetInputKey1TextBoxText();
					SetInputKey2TextBoxText();
					SetInputKey3TextBoxText();
					SetInputKey4TextBoxText();
					SetInputKey5TextBoxText();
					SetInputKey6TextBoxText();
					SetInputKey7TextBoxText();
					SetInputKey8TextBoxText();
					SetPasteKeyTextBoxText();
					SetInputKey1TextBoxEnabled();
					SetInputKey2TextBoxEnabled();
					SetInputKey3TextBoxEnabled();
					SetInputKey4TextBoxEnabled();
					SetInputKey5TextBoxEnabled();
					SetInputKey6TextBoxEnabled();
					SetInputKey7TextBoxEnabled();
					SetInputKey8TextBoxEnabled();
					SetPasteKeyTextBoxEnabled();
					// Uses ActiveControl rather than SetFocus because this runs from Load, before
					// the form is visible.
					SetInputKey1TextBoxActive();

					break;

				case EcUpdateMode.EntryTypeChanged:
					// Reads the new radio state before the Enabled updates below, which all depend
					// on _isInputType.
					GetEntryTypeRadioButtonChecked();
					SetInputKey1TextBoxEnabled();
					SetInputKey2TextBoxEnabled();
					SetInputKey3TextBoxEnabled();
					SetInputKey4TextBoxEnabled();
					SetInputKey5TextBoxEnabled();
					SetInputKey6TextBoxEnabled();
					SetInputKey7TextBoxEnabled();
					SetInputKey8TextBoxEnabled();
					SetPasteKeyTextBoxEnabled();

					if (_isInputType) {
						// After the entry type changes, focus moves to the first control that is
						// still enabled.
						SetInputKey1TextBoxFocus();
					} else {
						SetPasteKeyTextBoxFocus();
					}

					break;

				case EcUpdateMode.FocusChanged:
					SetActiveControlSelectedText();

					break;

				case EcUpdateMode.InvalidKey:
					// After an invalid key is reported, focus returns to the entry field for the
					// current input method.
					if (_isInputType) {
						SetInputKey1TextBoxFocus();
					} else {
						SetPasteKeyTextBoxFocus();
					}

					break;

				default:
					break;
			}
		}

		/// <summary>
		/// [ フォーム高さ ]を設定します。
		/// </summary>
		private void SetFormHeight() {
			//  フォーム高さ
			int height = 300;

			switch (_licenseState) {
				//  ケース：登録済み有効キー
				case EcLicenseState.RegisteredKey:
					height = 270;

					break;
				//  ケース：未登録キー
				case EcLicenseState.UnregisteredKey:
					height = 220;

					break;
				//  ケース：無効キー
				case EcLicenseState.InvalidKey:
					height = 270;

					break;
				//  ケース：期限切れキー
				case EcLicenseState.ExpiredKey:
					height = 300;

					break;
				//  ケース：評価期間切れ
				case EcLicenseState.ExpiredTrial:
					height = 270;

					break;
			}

			// Height depends on the state: 270 for registered, invalid and expired-trial, 220 for
			// unregistered, and 300 for expired. Any other state keeps the default of 300.
			base.Height = height;
		}

		/// <summary>
		/// フォームからデータを取得します。
		/// </summary>
		private void GetFormData() {
			// The entry type must be read before building _key, because _isInputType decides which
			// source is joined below.
			GetEntryTypeRadioButtonChecked();
			GetInputKey1TextBoxText();
			GetInputKey2TextBoxText();
			GetInputKey3TextBoxText();
			GetInputKey4TextBoxText();
			GetInputKey5TextBoxText();
			GetInputKey6TextBoxText();
			GetInputKey7TextBoxText();
			GetInputKey8TextBoxText();
			GetPasteKeyTextBoxText();

			if (_isInputType) {
				_key = "";
				for (
						int keyIndex = (int)EpInputKeyIndex.Key1;
						keyIndex <= (int)EpInputKeyIndex.Key8;
						keyIndex++) {
					// Joins the eight boxes in order. Each box is limited to 4 characters, but a
					// box with fewer characters gives a key shorter than 32, and the validation
					// then rejects it.
					_key += _inputKeys[keyIndex];
				}
			} else {
				// In paste mode the text is used exactly as entered; the box's MaxLength caps it
				// at 32 characters.
				_key = _pasteKey;
			}
		}

		/// <summary>
		/// ［アクティブコントロール］のテキストを選択状態にします。
		/// </summary>
		private void SetActiveControlSelectedText() {
			// There may be no active control; in that case nothing is selected.
			if (CgInstanceUtil.IsAlived(this.ActiveControl)) {
				CgControlUtil.SelectText(this.ActiveControl);
			}
		}

		/// <summary>
		/// ［説明文ラベル］のテキストを設定します。
		/// </summary>
		private void SetDescriptionLabelText() {
			string description = null;

			switch (_licenseState) {
				//  ケース：登録されているキーが有効
				case EcLicenseState.RegisteredKey:
					description = RegisteredKeyDescription;

					break;
				//  ケース：有効なキーは未登録
				case EcLicenseState.UnregisteredKey:
					description = UnregisteredKeyDescription;

					break;
				//  ケース：登録されているキーが無効
				case EcLicenseState.InvalidKey:
					description = InvalidKeyDescription;

					break;
				//  ケース：有効期限切れキー
				case EcLicenseState.ExpiredKey:
					description = ExpiredKeyDescription;

					break;
				//  ケース：評価期間切れ
				case EcLicenseState.ExpiredTrial:
					description = ExpiredTrialDescription;

					break;
			}

			// A state not listed above leaves description null, so the label shows no text.
			_lblDescription.Text = description;
		}

		/// <summary>
		/// ［入力方法選択ラジオボタン］のチェック状態を設定します。
		/// </summary>
		private void SetEntryTypeRadioButtonChecked() {
			// Setting Checked raises CheckedChanged, which runs UpdateForm(EntryTypeChanged)
			// during initialisation. That update re-reads the same state, so the result is the
			// same.
			_rbInputTye.Checked = _isInputType;
			_rbPasteType.Checked = !_isInputType;
		}

		/// <summary>
		/// ［入力方法選択ラジオボタン］のチェック状態を取得します。
		/// </summary>
		private void GetEntryTypeRadioButtonChecked() {
			_isInputType = _rbInputTye.Checked;
		}

		/// <summary>
		/// ［入力キー１テキストボックス］のテキストを設定します。
		/// </summary>
		private void SetInputKey1TextBoxText() {
			_txtInputKey1.Text = _inputKeys[(int)EpInputKeyIndex.Key1];
		}

		/// <summary>
		/// ［入力キー１テキストボックス］のテキストを取得します。
		/// </summary>
		private void GetInputKey1TextBoxText() {
			_inputKeys[(int)EpInputKeyIndex.Key1] = _txtInputKey1.Text;
		}

		/// <summary>
		/// ［入力キー１テキストボックス］をアクティブにします。
		/// </summary>
		private void SetInputKey1TextBoxActive() {
			this.ActiveControl = _txtInputKey1;
		}

		/// <summary>
		/// ［入力キー１テキストボックス］をフォーカスします。
		/// </summary>
		private void SetInputKey1TextBoxFocus() {
			CgControlUtil.SetFocus(_txtInputKey1);
		}

		/// <summary>
		/// ［入力キー１テキストボックス］の有効状態を設定します。
		/// </summary>
		private void SetInputKey1TextBoxEnabled() {
			_txtInputKey1.Enabled = _isInputType;
		}

		/// <summary>
		/// ［入力キー２テキストボックス］のテキストを設定します。
		/// </summary>
		private void SetInputKey2TextBoxText() {
			_txtInputKey2.Text = _inputKeys[(int)EpInputKeyIndex.Key2];
		}

		/// <summary>
		/// ［入力キー２テキストボックス］のテキストを取得します。
		/// </summary>
		private void GetInputKey2TextBoxText() {
			_inputKeys[(int)EpInputKeyIndex.Key2] = _txtInputKey2.Text;
		}

		/// <summary>
		/// ［入力キー２テキストボックス］の有効状態を設定します。
		/// </summary>
		private void SetInputKey2TextBoxEnabled() {
			_txtInputKey2.Enabled = _isInputType;
		}

		/// <summary>
		/// ［入力キー３テキストボックス］のテキストを設定します。
		/// </summary>
		private void SetInputKey3TextBoxText() {
			_txtInputKey3.Text = _inputKeys[(int)EpInputKeyIndex.Key3];
		}

		/// <summary>
		/// ［入力キー３テキストボックス］のテキストを取得します。
		/// </summary>
		private void GetInputKey3TextBoxText() {
			_inputKeys[(int)EpInputKeyIndex.Key3] = _txtInputKey3.Text;
		}

		/// <summary>
		/// ［入力キー３テキストボックス］の有効状態を設定します。
		/// </summary>
		private void SetInputKey3TextBoxEnabled() {
			_txtInputKey3.Enabled = _isInputType;
		}

		/// <summary>
		/// ［入力キー４テキストボックス］のテキストを設定します。
		/// </summary>
		private void SetInputKey4TextBoxText() {
			_txtInputKey4.Text = _inputKeys[(int)EpInputKeyIndex.Key4];
		}

		/// <summary>
		/// ［入力キー４テキストボックス］のテキストを取得します。
		/// </summary>
		private void GetInputKey4TextBoxText() {
			_inputKeys[(int)EpInputKeyIndex.Key4] = _txtInputKey4.Text;
		}

		/// <summary>
		/// ［入力キー４テキストボックス］の有効状態を設定します。
		/// </summary>
		private void SetInputKey4TextBoxEnabled() {
			_txtInputKey4.Enabled = _isInputType;
		}

		/// <summary>
		/// ［入力キー５テキストボックス］のテキストを設定します。
		/// </summary>
		private void SetInputKey5TextBoxText() {
			_txtInputKey5.Text = _inputKeys[(int)EpInputKeyIndex.Key5];
		}

		/// <summary>
		/// ［入力キー５テキストボックス］のテキストを取得します。
		/// </summary>
		private void GetInputKey5TextBoxText() {
			_inputKeys[(int)EpInputKeyIndex.Key5] = _txtInputKey5.Text;
		}

		/// <summary>
		/// ［入力キー５テキストボックス］の有効状態を設定します。
		/// </summary>
		private void SetInputKey5TextBoxEnabled() {
			_txtInputKey5.Enabled = _isInputType;
		}

		/// <summary>
		/// ［入力キー６テキストボックス］のテキストを設定します。
		/// </summary>
		private void SetInputKey6TextBoxText() {
			_txtInputKey6.Text = _inputKeys[(int)EpInputKeyIndex.Key6];
		}

		/// <summary>
		/// ［入力キー６テキストボックス］のテキストを取得します。
		/// </summary>
		private void GetInputKey6TextBoxText() {
			_inputKeys[(int)EpInputKeyIndex.Key6] = _txtInputKey6.Text;
		}

		/// <summary>
		/// ［入力キー６テキストボックス］の有効状態を設定します。
		/// </summary>
		private void SetInputKey6TextBoxEnabled() {
			_txtInputKey6.Enabled = _isInputType;
		}

		/// <summary>
		/// ［入力キー７テキストボックス］のテキストを設定します。
		/// </summary>
		private void SetInputKey7TextBoxText() {
			_txtInputKey7.Text = _inputKeys[(int)EpInputKeyIndex.Key7];
		}

		/// <summary>
		/// ［入力キー７テキストボックス］のテキストを取得します。
		/// </summary>
		private void GetInputKey7TextBoxText() {
			_inputKeys[(int)EpInputKeyIndex.Key7] = _txtInputKey7.Text;
		}

		/// <summary>
		/// ［入力キー７テキストボックス］の有効状態を設定します。
		/// </summary>
		private void SetInputKey7TextBoxEnabled() {
			_txtInputKey7.Enabled = _isInputType;
		}

		/// <summary>
		/// ［入力キー８テキストボックス］のテキストを設定します。
		/// </summary>
		private void SetInputKey8TextBoxText() {
			_txtInputKey8.Text = _inputKeys[(int)EpInputKeyIndex.Key8];
		}

		/// <summary>
		/// ［入力キー８テキストボックス］のテキストを取得します。
		/// </summary>
		private void GetInputKey8TextBoxText() {
			_inputKeys[(int)EpInputKeyIndex.Key8] = _txtInputKey8.Text;
		}

		/// <summary>
		/// ［入力キー８テキストボックス］の有効状態を設定します。
		/// </summary>
		private void SetInputKey8TextBoxEnabled() {
			_txtInputKey8.Enabled = _isInputType;
		}

		/// <summary>
		/// ［入力キー貼り付けテキストボックス］のテキストを設定します。
		/// </summary>
		private void SetPasteKeyTextBoxText() {
			_txtPasteKey.Text = _pasteKey;
		}

		/// <summary>
		/// ［入力キー貼り付けテキストボックス］のテキストを取得します。
		/// </summary>
		private void GetPasteKeyTextBoxText() {
			_pasteKey = _txtPasteKey.Text;
		}

		/// <summary>
		/// ［入力キー貼り付けテキストボックス］をアクティブにします。
		/// </summary>
		private void SetPasteKeyTextBoxActive() {
			this.ActiveControl = _txtPasteKey;
		}

		/// <summary>
		/// ［入力キー貼り付けテキストボックス］をフォーカスします。
		/// </summary>
		private void SetPasteKeyTextBoxFocus() {
			CgControlUtil.SetFocus(_txtPasteKey);
		}

		/// <summary>
		/// ［入力キー貼り付けテキストボックス］の有効状態を設定します。
		/// </summary>
		private void SetPasteKeyTextBoxEnabled() {
			// Always the opposite of the eight separate boxes, so only one input method can be
			// edited at a time.
			_txtPasteKey.Enabled = !_isInputType;
		}

		/// <summary>
		/// エラーが発生しているならば、エラーメッセージ表示後、画面を更新します。
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		/// <param name="updateMode">フォーム更新モード</param>
		/// <returns>メッセージ表示の有無  ( true ： 表示あり、 false ： 表示なし )</returns>
		private bool ShowError(string message, EcUpdateMode updateMode) {
			if (!CgStringUtil.IsNE(message)) {
				//  エラーメッセージを表示する
				CgMsgBoxUtil.ShowError(this, message);

				//  画面の表示を更新する
				UpdateForm(updateMode);

				return true;
			}
			return false;
		}

		#endregion

		#region プライベートな変数

		/// <summary>
		/// ライセンス状態
		/// </summary>
		private EcLicenseState _licenseState;

		/// <summary>
		/// ライセンスキー
		/// </summary>
		private IcLicenseKey _licenseKey;

		/// <summary>
		/// キー
		/// </summary>
		private string _key;

		/// <summary>
		/// 入力方法  ( true ： 分離入力、 false ： 貼り付け )
		/// </summary>
		private bool _isInputType;

		/// <summary>
		/// 入力キー
		/// </summary>
		private string[] _inputKeys;

		/// <summary>
		/// 貼り付けキー
		/// </summary>
		private string _pasteKey;

		#endregion
	}
}
