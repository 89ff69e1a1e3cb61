using System;

using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.General.ComFramework.Files.Xmls;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
	/// <summary>
	/// ドキュメント情報オペレータインタフェースです。
	/// </summary>
	public interface IcDocumentHeaderOperator : IgDocumentHeaderOperator
	{
		/// <summary>
		/// xml操作を設定する
		/// </summary>
		IgXmlOperator XmlOperator { set; }

		/// <summary>
		/// xml出力を設定する
		/// </summary>
		IgXmlWriter XmlWriter { set; }

		/// <summary>
		/// 識別子を取得する
		/// </summary>
		EcDocumentId Id { get; }

		/// <summary>
		/// バージョンを取得する
		/// </summary>
		Version Version { get; }

		/// <summary>
		/// 更新ユーザーを取得する
		/// </summary>
		string LastUpdateUser { get; }

		/// <summary>
		/// 更新コンピュータを取得する
		/// </summary>
		string LastUpdateComputer { get; }

		/// <summary>
		/// 更新時刻を取得する
		/// </summary>
		DateTime LastUpdateTime { get; }

		/// <summary>
		/// ドキュメント情報が正しいかどうか
		/// </summary>
		bool IsValid { get; }

		/// <summary>
		/// 他版のファイルかどうか
		/// </summary>
		bool IsNewVersion { get; }

		/// <summary>
		/// ドキュメント情報を取得する
		/// </summary>
		IcDocumentHeader Header { get; }

		/// <summary>
		/// ドキュメント情報が等しいか判定する
		/// </summary>
		/// <param name="documentHeader">ドキュメント情報</param>
		/// <returns>等しいかどうか</returns>
		bool IsHeaderEquals( IcDocumentHeader documentHeader );

		/// <summary>
		/// xmlドキュメントのヘッダ要素を書き込みます。
		/// </summary>
		/// <param name="documentId">ドキュメント識別子</param>
		/// <returns>ドキュメント情報</returns>
		IcDocumentHeader WriteHeader( EcDocumentId documentId );
	}
}
