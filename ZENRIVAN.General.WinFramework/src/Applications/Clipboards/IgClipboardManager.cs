using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using Windows = System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Clipboards;

namespace ZENRIVAN.General.WinFramework.Applications.Clipboards
{
	/// <summary>
	/// データのフォーマットを指定する列挙子です。
	/// </summary>
	public enum EgDataFormat
	{
		/// <summary>
		/// コンマ区切りファイル形式
		/// </summary>
		CommaSeparatedValue,

		/// <summary>
		/// HTML ベースの形式
		/// </summary>
		Html,

		/// <summary>
		/// リッチ テキスト形式
		/// </summary>
		Rtf,

		/// <summary>
		/// Unicode 書式のテキスト形式
		/// </summary>
		UnicodeText,

		/// <summary>
		/// テキスト形式
		/// </summary>
		Text,

		/// <summary>
		/// OEM コード テキスト形式
		/// </summary>
		OemText,

		/// <summary>
		/// 標準の .NET Framework の書式
		/// </summary>
		StringFormat,

		/// <summary>
		/// ビットマップ (System.Drawing.Bitmap) 形式
		/// </summary>
		Bitmap,

		/// <summary>
		/// 設定非依存ビットマップ (DIB) 形式
		/// </summary>
		Dib,

		/// <summary>
		/// Windows DIF (Data Interchange Format) 形式
		/// </summary>
		Dif,

		/// <summary>
		/// Tag Image File Format (TIFF) 形式
		/// </summary>
		Tiff,

		/// <summary>
		/// Resource Interchange File Format (RIFF) 音声形式
		/// </summary>
		Riff,

		/// <summary>
		/// Wave 音声形式
		/// </summary>
		WaveAudio,

		/// <summary>
		/// 拡張 Windows メタファイル形式
		/// </summary>
		EnhancedMetafile,

		/// <summary>
		/// ファイルのドロップ リスト形式
		/// </summary>
		FileDrop,

		/// <summary>
		/// ロケール識別子 (LCID) 形式
		/// </summary>
		Locale,

		/// <summary>
		/// Windows のメタファイル形式
		/// </summary>
		MetafilePict,

		/// <summary>
		/// カラー パレット形式
		/// </summary>
		Palette,

		/// <summary>
		/// Windows の Penworks 形式
		/// </summary>
		PenData,

		/// <summary>
		/// .NET Framework 形式
		/// </summary>
		Serializable,

		/// <summary>
		/// シンボリック リンク形式
		/// </summary>
		SymbolicLink,
	}

	/// <summary>
	/// クリップボードの管理を行うインターフェイスです。
	/// </summary>
	public interface IgClipboardManager
	{
		/// <summary>
		/// 指定したタイプのデータが存在しているかどうかを確認する。
		/// </summary>
		/// <typeparam name="T">チェックするデータのタイプ。</typeparam>
		/// <returns>処理結果。</returns>
		bool HasData<T>();

		/// <summary>
		/// 指定したタイプのデータが存在しているかどうかを確認する。
		/// </summary>
		/// <param name="type">チェックするデータのタイプ。</param>
		/// <returns>処理結果。</returns>
		bool HasData(Type type);

		/// <summary>
		/// 指定したフォーマットのデータが存在しているかどうかを確認する。
		/// </summary>
		/// <param name="dataFormat">チェックするデータのフォーマット。</param>
		/// <returns>処理結果。</returns>
		bool HasData(EgDataFormat dataFormat);

		/// <summary>
		/// 音声のデータが存在しているかどうかを確認する。
		/// </summary>
		/// <returns>処理結果。</returns>
		bool HasAudio();

		/// <summary>
		/// ドロップファイルリストのデータが存在しているかどうかを確認する。
		/// </summary>
		/// <returns>処理結果。</returns>
		bool HasFileDropList();

		/// <summary>
		/// 画像のデータが存在しているかどうかを確認する。
		/// </summary>
		/// <returns>処理結果。</returns>
		bool HasImage();

		/// <summary>
		/// テキストのデータが存在しているかどうかを確認する。
		/// </summary>
		/// <returns>処理結果。</returns>
		bool HasText();

		/// <summary>
		/// 指定したフォーマットでテキストのデータが存在しているかどうかを確認する。
		/// </summary>
		/// <param name="textDataFormat">チェックするデータのフォーマット。</param>
		/// <returns>処理結果。</returns>
		bool HasText(Windows.TextDataFormat textDataFormat);

		/// <summary>
		/// データを取得する。
		/// </summary>
		/// <typeparam name="T">取得するデータのタイプ。</typeparam>
		/// <returns>データ。</returns>
		T GetData<T>();

		/// <summary>
		/// データを取得する。
		/// </summary>
		/// <param name="type">取得するデータのタイプ。</param>
		/// <returns>データ。</returns>
		object GetData(Type type);

		/// <summary>
		/// データを取得する。
		/// </summary>
		/// <param name="dataFormat">取得するデータのフォーマット。</param>
		/// <returns>データ。</returns>
		object GetData(EgDataFormat dataFormat);

		/// <summary>
		/// 音声のデータを取得する。
		/// </summary>
		/// <returns>データ。</returns>
		Stream GetAudio();

		/// <summary>
		/// ドロップファイルリストのデータを取得する。
		/// </summary>
		/// <returns>データ。</returns>
		StringCollection GetFileDropList();

		/// <summary>
		/// 画像のデータを取得する。
		/// </summary>
		/// <returns>データ。</returns>
		Image GetImage();

		/// <summary>
		/// テキストのデータを取得する。
		/// </summary>
		/// <returns>データ。</returns>
		string GetText();

		/// <summary>
		/// 指定したフォーマットでテキストのデータを取得する。
		/// </summary>
		/// <param name="textFormatData">取得するデータのフォーマット。</param>
		/// <returns>データ。</returns>
		string GetText(Windows.TextDataFormat textFormatData);

		/// <summary>
		/// データを設定する。
		/// </summary>
		/// <typeparam name="T">設定するデータのタイプ。</typeparam>
		/// <param name="target">設定するデータ。</param>
		void SetData<T>(T target);

		/// <summary>
		/// データを設定する。
		/// </summary>
		/// <typeparam name="T">設定するデータのタイプ。</typeparam>
		/// <param name="target">設定するデータ。</param>
		/// <param name="isRemain">クリップボードに残すかどうか。</param>
		void SetData<T>(T target, bool isRemain);

		/// <summary>
		/// データを設定する。
		/// </summary>
		/// <param name="target">設定するデータ。</param>
		void SetData(Object target);

		/// <summary>
		/// データを設定する。
		/// </summary>
		/// <param name="target">設定するデータ。</param>
		/// <param name="isRemain">クリップボードに残すかどうか。</param>
		void SetData(Object target, bool isRemain);

		/// <summary>
		/// データを設定する。
		/// </summary>
		/// <param name="dataFormat">設定するデータのフォーマット。</param>
		/// <param name="target">設定するデータ。</param>
		void SetData(EgDataFormat dataFormat, Object target);

		/// <summary>
		/// データを設定する。
		/// </summary>
		/// <param name="dataFormat">設定するデータのフォーマット。</param>
		/// <param name="target">設定するデータ。</param>
		/// <param name="isRemain">クリップボードに残すかどうか。</param>
		void SetData(EgDataFormat dataFormat, Object target, bool isRemain);

		/// <summary>
		/// 音声のデータを設定する。
		/// </summary>
		/// <param name="stream">設定する音声。</param>
		void SetAudio(Stream stream);

		/// <summary>
		/// 音声のデータを設定する。
		/// </summary>
		/// <param name="datas">設定する音声。</param>
		void SetAudio(byte[] datas);

		/// <summary>
		/// ドロップファイルリストのデータを設定する。
		/// </summary>
		/// <param name="paths">設定するパスリスト。</param>
		void SetFileDropList(System.Collections.Specialized.StringCollection paths);

		/// <summary>
		/// 画像のデータを設定する。
		/// </summary>
		/// <param name="image">設定する画像。</param>
		void SetImage(Image image);

		/// <summary>
		/// テキストのデータを設定する。
		/// </summary>
		/// <param name="text">設定するテキスト。</param>
		void SetText(string text);

		/// <summary>
		/// 指定したフォーマットでテキストのデータを設定する。
		/// </summary>
		/// <param name="textDataFormat">設定するフォーマット。</param>
		/// <param name="text">設定するテキスト。</param>
		void SetText(Windows.TextDataFormat textDataFormat, string text);
	}
}
