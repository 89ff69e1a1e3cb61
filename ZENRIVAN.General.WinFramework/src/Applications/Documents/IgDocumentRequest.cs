using System;

using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書の依頼を行うインターフェイスです。
	/// </summary>
	public interface IgDocumentRequest
	{
		/// <summary>
		/// 依頼の情報が文書のタイプを持っているかどうかを取得します。
		/// </summary>
		bool HasDocumentType { get; }

		/// <summary>
		/// 依頼の情報が持っている文書のタイプを取得します。
		/// </summary>
		Type DocumentType { get; }

		/// <summary>
		/// 依頼の情報がディレクトリを持っているかを取得します。
		/// </summary>
		bool HasDirectory { get; }

		/// <summary>
		/// 依頼の情報が有効なディレクトリを持っているかどうかを取得します。
		/// </summary>
		bool IsExistsDirectory { get; }

		/// <summary>
		/// 依頼の情報が持っているディレクトリを取得します。
		/// </summary>
		string Directory { get; }

		/// <summary>
		/// 依頼の情報がパスを持っているかどうかを取得します。
		/// </summary>
		bool HasPath { get; }

		/// <summary>
		/// 依頼の情報が有効なパスを持っているかどうかを取得します。
		/// </summary>
		bool IsExistsFile { get; }

		/// <summary>
		/// 依頼の情報が持っているパスを取得します。
		/// </summary>
		string Path { get; }

		/// <summary>
		/// 依頼の情報がパスを検証するデリゲートを持っているかどうかを取得します。
		/// </summary>
		bool HasPathValidationHandler { get; }

		/// <summary>
		/// 依頼の情報が持っているパスを検証するデリゲートを取得します。
		/// </summary>
		PathValidationHandler PathValidationHandler { get; }

		/// <summary>
		/// 上書きするかどうかの情報を取得します。
		/// </summary>
		bool IsOverwrite { get; }

		/// <summary>
		/// バックグラウンドで実行するかどうかの情報を取得します。
		/// </summary>
		bool IsBackground { get; }
	}
}
