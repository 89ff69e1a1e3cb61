#region NameSpaces

using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Informations;
using ZENRIVAN.Solution.Common.Framework.Applications.Licenses;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.Definitions {
	/// <summary>
	/// メッセージ汎用処理ユーティリティクラス
	/// </summary>
	public static class CcMsgUtil {
		#region Consts

		/// <summary>
		/// アプリケーション名
		/// </summary>
		private const string __APP_NAME = "Project Binder";

		#region ライセンス関連

		/// <summary>
		/// ライセンズ状態メッセージ - 未登録（ライセンスキーあり）
		/// </summary>
		/// <remarks>
		/// 試用期限で、ライセンスキーを入力できない場合にのみメッセージテキスト下部に付加
		/// </remarks>
		public const string LICENSE_STATE_REGISTERED_KEY =
			"有効なライセンスキーが既に登録されています。" + "\r\n" +
			"" + "\r\n" +
			"  有効期間 ： {0} ～ {1}" + "\r\n" +
			"" + "\r\n" +
			"変更する場合は、以下にライセンスキーを入力して下さい。";

		/// <summary>
		/// ライセンズ状態メッセージ - 未登録（ライセンスキーなし）
		/// </summary>
		public const string LICENSE_STATE_UNREGISTERED_KEY =
			"以下に、ライセンスキーを入力して下さい。";

		/// <summary>
		/// ライセンズ状態メッセージ - 無効
		/// </summary>
		/// <remarks>
		/// ライセンスキーを入力できない場合にのみメッセージテキスト下部に付加
		/// </remarks>
		public const string LICENSE_STATE_INVALID =
			"登録されているライセンスキーが無効です。" + "\r\n" +
			"" + "\r\n" +
			"以下に有効なライセンスキーを入力して下さい。" + "\r\n" +
			"" + "\r\n" +
			"   (※ キャンセル時 ： 現在の無効なライセンスキーは削除されます。)";

		/// <summary>
		/// ライセンズ状態メッセージ - 有効期限終了（ライセンスキーあり）
		/// </summary>
		public const string LICENSE_STATE_EXPIRED_KEY =
			"登録されているライセンスキーの有効期間が過ぎています。" + "\r\n" +
			"" + "\r\n" +
			"  有効期間 ： {0} ～ {1}" + "\r\n" +
			"" + "\r\n" +
			"以下に有効なライセンスキーを入力して下さい。" + "\r\n" +
			"" + "\r\n" +
			"   (※ キャンセル時 ： 現在の期間切れライセンスキーは削除されます。)";

		/// <summary>
		/// ライセンズ状態メッセージ - 有効期限終了（試用版）
		/// </summary>
		public const string LICENSE_STATE_EXPIRED_TRIAL =
			"評価期間が過ぎています。" + "\r\n" +
			"" + "\r\n" +
			"  評価期間 ： {0} ～ {1}" + "\r\n" +
			"" + "\r\n" +
			"以下に有効なライセンスキーを入力して下さい。";

		/// <summary>
		/// ライセンズ状態メッセージ - 登録ライセンス情報
		/// </summary>
		/// <remarks>
		/// ライセンスキー登録済み時のみメッセージテキスト下部に付加
		/// </remarks>
		public const string LICENSE_INFO_REGISTERED =
			"正式版 (ライセンス登録済)" + "\r\n" +
			"" + "\r\n" +
			"  有効期間 : {0} ～ {1}";

		/// <summary>
		/// ライセンズ状態メッセージ - 試用ライセンス情報
		/// </summary>
		public const string LICENSE_INFO_UNREGISTERED =
			"評価版 (ライセンス未登録)" + "\r\n" +
			"" + "\r\n" +
			"  評価期間 : {0} ～ {1}";

		/// <summary>
		/// ライセンスキー入力メッセージ - 非妥当
		/// </summary>
		public const string LICENSE_KEY_INPUT_INVALID =
			"入力されたライセンスキーは正しくありません。";

		#endregion

		#region スプラッシュ

		/// <summary>
		/// スプラッシュメッセージ - アプリケーション起動
		/// </summary>
		public const string SPLASH_START_APPLICATION =
			__APP_NAME + " の起動を開始します...";

		/// <summary>
		/// スプラッシュメッセージ - 構成ファイル読み込み
		/// </summary>
		public const string SPLASH_LOAD_CONFIGURATION =
			"構成ファイルを読み込んでいます...";

		/// <summary>
		/// スプラッシュメッセージ - ロガー登録
		/// </summary>
		public const string SPLASH_LOAD_LOGGER =
			"ロガーを登録しています...";

		/// <summary>
		/// スプラッシュメッセージ - コマンド登録
		/// </summary>
		public const string SPLASH_REGIST_COMMAND =
			"コマンドを登録しています...";

		/// <summary>
		/// スプラッシュメッセージ - ドキュメント登録
		/// </summary>
		public const string SPLASH_REGIST_DOCUMENT =
			"ドキュメントを登録しています...";

		/// <summary>
		/// スプラッシュメッセージ - プリント登録
		/// </summary>
		public const string SPLASH_REGIST_PRINT =
			"プリントを登録しています...";

		/// <summary>
		/// スプラッシュメッセージ - ウィンドウ登録
		/// </summary>
		public const string SPLASH_REGIST_WINDOW =
			"ウィンドウを登録しています...";

		/// <summary>
		/// スプラッシュメッセージ - メインウィンドウ表示
		/// </summary>
		public const string SPLASH_SHOW_MAIN_WINDOW =
			"メインウィンドウを表示します...";

		#endregion

		#region 構成ファイル

		/// <summary>
		/// 構成ファイルメッセージ - ロード失敗
		/// </summary>
		public const string CONFIGURATION_LOAD_FAILED =
			"以下の構成ファイルが読み込めませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// 構成ファイルメッセージ - セーブ失敗
		/// </summary>
		public const string CONFIGURATION_SAVE_FAILED =
			"以下の構成ファイルが保存できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		#endregion

		#region ドキュメント

		/// <summary>
		/// ドキュメントメッセージ - チェック中 (複数行)
		/// </summary>
		private const string DOCUMENT_TYPE_CHECKING_M =
			"以下のデータ形式を確認中です..." + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - 変換中 (複数行)
		/// </summary>
		private const string DOCUMENT_TYPE_CONVERTING_M =
			"以下のデータ形式を変換中です..." + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - ロード中 (複数行)
		/// </summary>
		private const string DOCUMENT_LOADING_M =
			"以下のデータを読み込み中です..." + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - セーブ中 (複数行)
		/// </summary>
		private const string DOCUMENT_SAVING_M =
			"以下のデータを保存中です..." + "\r\n" +
			"" + "\r\n" +
			"{0}";



		/// <summary>
		/// ドキュメントメッセージ - チェック中 (１行)
		/// </summary>
		private const string DOCUMENT_TYPE_CHECKING_S =
			"{0} を確認中です...";

		/// <summary>
		/// ドキュメントメッセージ - 変換中 (１行)
		/// </summary>
		private const string DOCUMENT_TYPE_CONVERTING_S =
			"{0} を変換中です...";

		/// <summary>
		/// ドキュメントメッセージ - ロード中 (１行)
		/// </summary>
		private const string DOCUMENT_LOADING_S =
			"{0} を読込中です...";

		/// <summary>
		/// ドキュメントメッセージ - セーブ中 (１行)
		/// </summary>
		private const string DOCUMENT_SAVING_S =
			"{0} を保存中です...";



		/// <summary>
		/// ドキュメントメッセージ - 作成失敗
		/// </summary>
		public const string DOCUMENT_CREATE_FAILED =
			"以下のデータが作成できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - ロード失敗
		/// </summary>
		public const string DOCUMENT_LOAD_FAILED =
			"以下のデータが読み込めませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - データ妥当性エラー
		/// </summary>
		public const string DOCUMENT_TYPE_INVALID =
			"以下のデータ形式が正しくありません。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - コンバート失敗
		/// </summary>
		public const string DOCUMENT_CONVERT_FAILED =
			"以下のデータ形式を変換できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - 新バージョン
		/// </summary>
		public const string DOCUMENT_NEW_VERSION =
			"以下のデータは、このバージョンの " + __APP_NAME + " よりも新しいバージョンで作成されています。" + "\r\n" +
			"新しいバージョンの " + __APP_NAME + " を使用して下さい。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - データ妥当性エラー
		/// </summary>
		public const string DOCUMENT_DATA_INVALID =
			"以下のデータが正しくありません。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - セーブ読み取り専用エラー
		/// </summary>
		public const string DOCUMENT_SAVE_READ_ONLY =
			"以下のデータファイルは、読み取り専用に設定されているため保存できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - セーブ失敗
		/// </summary>
		public const string DOCUMENT_SAVE_FAILED =
			"以下のデータが保存できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// ドキュメントメッセージ - コンバート要求
		/// </summary>
		public const string DOCUMENT_CONVERT_REQUIRED =
			"以下のデータを、このバージョンの " + __APP_NAME + " で使用されている形式に変換する必要があります。" + "\r\n" +
			"変換した場合、旧バージョンの " + __APP_NAME + " で使用できなくなります。" + "\r\n" +
			"" + "\r\n" +
			"{0}" + "\r\n" +
			"" + "\r\n" +
			"変換してもよろしいですか？";

		/// <summary>
		/// ドキュメントメッセージ - ドキュメント他ユーザ更新
		/// </summary>
		public const string DOCUMENT_OTHER_USER_UPDATED =
			"以下のデータは、他のユーザにより更新されています。" + "\r\n" +
			"" + "\r\n" +
			"{0}" + "\r\n" +
			"" + "\r\n" +
			"[更新者]" + "\r\n" +
			"  ユーザ ： {1}" + "\r\n" +
			"  コンピュータ ： {2}" + "\r\n" +
			"  更新日時 ： {3}" + "\r\n" +
			"" + "\r\n" +
			"強制保存してもよろしいですか？";

		/// <summary>
		/// ドキュメントメッセージ - ドキュメント未保存
		/// </summary>
		public const string DOCUMENT_NOT_SAVED =
			"以下のデータは、変更されています。" + "\r\n" +
			"" + "\r\n" +
			"{0}" + "\r\n" +
			"" + "\r\n" +
			"保存してもよろしいですか？";

		#endregion

		#region パレット

		/// <summary>
		/// パレットメッセージ - 存在する項目ファイル (バインダを検索対象にした時)
		/// </summary>
		public const string PALETTE_EXISTS_FILE_IN_BINDER =
			"選択された以下のファイルは、バインダに存在します。" + "\r\n" +
			"他のファイルを選択して下さい。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 存在する項目ファイル (プロジェクトを検索対象にした時)
		/// </summary>
		public const string PALETTE_EXISTS_FILE_IN_PROJECT =
			"選択された以下のファイルは、プロジェクトに存在します。" + "\r\n" +
			"他のファイルを選択して下さい。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 存在しないプロジェクトファイル
		/// </summary>
		public const string PALETTE_NOT_EXISTS_PROJECT =
			"以下のプロジェクトファイルが存在しません。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 存在しない項目ファイル
		/// </summary>
		public const string PALETTE_NOT_EXISTS_INTERNAL_FILE_ITEM =
			"以下の項目ファイルが存在しません。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 存在しない外部ファイル
		/// </summary>
		public const string PALETTE_NOT_EXISTS_EXTERNAL_FILE_ITEM =
			"以下の外部ファイルが存在しません。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 外部項目ファイル実行失敗
		/// </summary>
		public const string PALETTE_EXTERNAL_FILE_ITEM_EXECUTE_FAILED =
			"以下の外部ファイルが実行できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 複製失敗
		/// </summary>
		public const string PALETTE_DUPLICATED_FILE_ITEM_FAILED =
			"以下のファイルが複製できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - ファイル削除
		/// </summary>
		public const string PALETTE_DELETE_FILE_ITEM =
			"以下のファイルは完全に削除されます。" + "\r\n" +
			"" + "\r\n" +
			"{0}" + "\r\n" +
			"" + "\r\n" +
			"完全削除してもよろしいですか？";

		/// <summary>
		/// パレットメッセージ - ファイル削除失敗
		/// </summary>
		public const string PALETTE_DELETE_FILE_ITEM_FAILED =
			"以下のファイルが完全削除できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 空白ノード名
		/// </summary>
		public const string PALETTE_EMPTY_NODE_NAME =
			"名前を入力して下さい。";

		/// <summary>
		/// パレットメッセージ - 存在するノード名
		/// </summary>
		public const string PALETTE_EXISTS_NODE_NAME =
			"入力された以下の名前は既に存在します。" + "\r\n" +
			"他の名前を入力して下さい。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 不正なノード名 (無効文字)
		/// </summary>
		public const string PALETTE_INVALID_NODE_NAME =
			"入力された名前に以下の無効な文字が含まれています。" + "\r\n" +
			"他の名前を入力して下さい。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 不正なノード名 (先頭のドット)
		/// </summary>
		public const string PALETTE_START_WITH_DOT_NAME =
			"入力された以下の名前は . から開始されています。" + "\r\n" +
			". から開始された名前には変更できません。" + "\r\n" +
			"他の名前を入力して下さい。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - 不正なノード名 (終了のドット)
		/// </summary>
		public const string PALETTE_END_WITH_DOT_NAME =
			"入力された以下の名前は . で終了しています。" + "\r\n" +
			". で終了する名前には変更できません。" + "\r\n" +
			"他の名前を入力して下さい。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// パレットメッセージ - リネーム失敗
		/// </summary>
		public const string PALETTE_RENAME_FAILED =
			"以下のファイル名を変更できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		#endregion

		#region 印刷

		/// <summary>
		/// 印刷メッセージ - プリンタ未インストール
		/// </summary>
		public const string PRINT_NOT_INSTALLED_PRINTER =
			"プリンタがインストールされていません。";

		#endregion

		#region ガントチャート

		/// <summary>
		/// ガントチャートメッセージ - 開始日
		/// </summary>
		public const string GANTT_CHART_INVALID_STARTDATE =
			"開始日は、以下の日付範囲内で、かつ終了日を超えない日付を設定して下さい。\r\n" +
			"\r\n" +
			"{0}";

		/// <summary>
		/// ガントチャートメッセージ - 終了日
		/// </summary>
		public const string GANTT_CHART_INVALID_ENDDATE =
			"終了日は、以下の日付範囲内で、かつ開始日以上の日付を設定して下さい。\r\n" +
			"\r\n" +
			"{0}";

		/// <summary>
		/// ガントチャートメッセージ - グリッド期間
		/// </summary>
		public const string GANTT_CHART_INVALID_GRID_PERIOD =
			"期間が {0}を超えています。{1}以内で設定して下さい。";

		/// <summary>
		/// ガントチャートメッセージ - グリッド期間
		/// </summary>
		public const string GANTT_CHART_GRID_PERIOD =
			"・現在の期間\r\n" +
			"    {0} ～ {1}\r\n" +
			"\r\n" +
			"・以下の条件内で設定して下さい。\r\n" +
			"    開始日 ： {2} ～ {3}\r\n" +
			"    終了日 ： {4} ～ {5}\r\n" +
			"    期 \u3000間 ： {6}以内\r\n" +
			"\r\n" +
			"・本画面で設定した期間が長ければ長いほど、\r\n" +
			"  またタスク数が多ければ多いほど処理時間が長くなります。";

		/// <summary>
		/// ガントチャートメッセージ - 貼り付け失敗
		/// </summary>
		public const string GANTT_CHART_PASTE_FAILED =
			"貼り付けられませんでした。";

		/// <summary>
		/// ガントチャートメッセージ - グリッド期間が異なる場合
		/// </summary>
		public const string GANTT_CHART_INVALID_PASTE =
			"切り取り時と、貼り付け時のグリッド期間が異なるため、貼り付けられませんでした。\r\n" +
			"\r\n" +
			"切り取り時の期間\r\n" +
			"  開始日 ： {0}\r\n" +
			"  終了日 ： {1}\r\n" +
			"\r\n" +
			"貼り付け時の期間\r\n" +
			"  開始日 ： {2}\r\n" +
			"  終了日 ： {3}\r\n";

		#endregion

		#region フォルダ

		/// <summary>
		/// フォルダメッセージ - 空白マウント名
		/// </summary>
		public const string FOLDER_EMPTY_MOUNT_NAME =
			"マウント名を入力して下さい。";

		/// <summary>
		/// フォルダメッセージ - 存在するマウント名
		/// </summary>
		public const string FOLDER_EXISTS_MOUNT_NAME =
			"入力された以下のマウント名は既に存在します。" + "\r\n" +
			"他のマウント名を入力して下さい。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// フォルダメッセージ - 非妥当のマウント
		/// </summary>
		public const string FOLDER_SELECT_MOUNT =
			"マウント先を選択して下さい。";

		/// <summary>
		/// フォルダメッセージ - 存在しないマウント先
		/// </summary>
		public const string FOLDER_NOT_EXISTS_MOUNT =
			"以下のマウント先フォルダが存在しません。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// フォルダメッセージ - 存在しないフォルダ
		/// </summary>
		public const string FOLDER_NOT_EXISTS_FOLDER =
			"以下のフォルダが存在しません。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// フォルダメッセージ - 存在しないフォルダまたはファイル
		/// </summary>
		public const string FOLDER_NOT_EXISTS_FOLDER_OR_FILE =
			"以下のフォルダまたはファイルが存在しません。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		/// <summary>
		/// フォルダメッセージ - ファイル実行失敗
		/// </summary>
		public const string FOLDER_EXECUTE_FAILED =
			"以下のファイルが実行できませんでした。" + "\r\n" +
			"" + "\r\n" +
			"{0}";

		#endregion

		#endregion

		#region Visual Basic 組み込み相当

		/// <summary>
		/// ドキュメントメッセージ取得 - チェック中
		/// </summary>
		/// <param name="isMultiline">複数行判定</param>
		/// <returns>ドキュメントメッセージ</returns>
		public static string DOCUMENT_TYPE_CHECKING(bool isMultiline) {
			// Each of these four helpers returns a format string with one {0} slot for the
			// document. The single-line form puts the name inside the sentence; the multi-line
			// form puts it on its own line after a blank line. Only true selects the multi-line
			// text, and false gives the single-line text.
			string message = DOCUMENT_TYPE_CHECKING_S;
			if (isMultiline == true) {
				message = DOCUMENT_TYPE_CHECKING_M;
			}

			return message;
		}

		/// <summary>
		/// ドキュメントメッセージ取得 - コンバート中
		/// </summary>
		/// <param name="isMultiline">複数行判定</param>
		/// <returns>ドキュメントメッセージ</returns>
		public static string DOCUMENT_TYPE_CONVERTING(bool isMultiline) {
			// Same selection as the checking message: the single-line text unless isMultiline is
			// true.
			string message = DOCUMENT_TYPE_CONVERTING_S;
			if (isMultiline == true) {
				message = DOCUMENT_TYPE_CONVERTING_M;
			}

			return message;
		}

		/// <summary>
		/// ドキュメントメッセージ取得 - ロード中
		/// </summary>
		/// <param name="isMultiline">複数行判定</param>
		/// <returns>ドキュメントメッセージ</returns>
		public static string DOCUMENT_LOADING(bool isMultiline) {
			// Same selection as the checking message: the single-line text unless isMultiline is
			// true.
			string message = DOCUMENT_LOADING_S;
			if (isMultiline == true) {
				message = DOCUMENT_LOADING_M;
			}

			return message;
		}

		/// <summary>
		/// ドキュメントメッセージ取得 - セーブ中
		/// </summary>
		/// <param name="isMultiline">複数行判定</param>
		/// <returns>ドキュメントメッセージ</returns>
		public static string DOCUMENT_SAVING(bool isMultiline) {
			// Same selection as the checking message: the single-line text unless isMultiline is
			// true.
			string message = DOCUMENT_SAVING_S;
			if (isMultiline == true) {
				message = DOCUMENT_SAVING_M;
			}

			return message;
		}

		#endregion
	}
}
