using System;

using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書の構築を行うインターフェイスです。
	/// </summary>
	public interface IgDocumentBuilder
	{
		/// <summary>
		/// 文書のタイプを取得する。
		/// </summary>
		Type DocumentType { get; }

		/// <summary>
		/// 文書を生成できるかどうかを取得する。
		/// </summary>
		bool CanCreate { get; }

		/// <summary>
		/// 文書を読み込むことができるかどうかを取得する。
		/// </summary>
		bool CanLoad { get; }

		/// <summary>
		/// 文書を保存することができるかどうかを取得する。
		/// </summary>
		bool CanSave { get; }

		/// <summary>
		/// 文書を生成する実行体を取得する。
		/// </summary>
		IgDocumentCreator Creator { get; }

		/// <summary>
		/// 文書を読み込む実行体を取得する。
		/// </summary>
		IgDocumentLoader Loader { get; }

		/// <summary>
		/// 文書を保存する実行体を取得する。
		/// </summary>
		IgDocumentSaver Saver { get; }

		/// <summary>
		/// 文書を生成できるかどうか。
		/// </summary>
		/// <param name="documentType">文書のタイプ。</param>
		/// <returns>処理結果。</returns>
		bool CanHandle(Type documentType);
	}
}
