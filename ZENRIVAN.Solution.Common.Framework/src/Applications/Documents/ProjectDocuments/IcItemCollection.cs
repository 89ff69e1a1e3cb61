using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
	/// <summary>
	/// 項目一覧インターフェースです。
	/// </summary>
	public interface IcItemCollection : IgList<IcItem>, System.ICloneable
	{
		/// <summary>
		/// 項目を追加します。
		/// </summary>
		/// <param name="indexPath">インデックスパス</param>
		/// <param name="documentId">ドキュメント識別子</param>
		/// <param name="documentPath">ドキュメントパス</param>
		void Add( string indexPath, EcDocumentId documentId, string documentPath );

		/// <summary>
		/// 対象の項目を削除します。
		/// </summary>
		/// <param name="indexPath">インデックスパス</param>
		/// <param name="documentPath">ドキュメントパス</param>
		/// <returns>削除した項目</returns>
		IcItem Remove( string indexPath, string documentPath );

		/// <summary>
		/// ドキュメントパスを変更する場合に呼び出す関数です。
		/// </summary>
		/// <param name="documentPath">変更対象のドキュメントパス</param>
		/// <param name="indexPath">インデックスパス</param>
		void ReplaceIndexPaths( string documentPath, string indexPath );

		/// <summary>
		/// ドキュメントパスを置き換えます。
		/// </summary>
		/// <param name="oldDocumentPath">ドキュメントパス（旧）</param>
		/// <param name="newDocumentPath">ドキュメントパス（新）</param>
		void ReplaceDocumentPaths( string oldDocumentPath, string newDocumentPath );

		/// <summary>
		/// 該当のファイルが存在するかを取得する
		/// </summary>
		/// <param name="documentPath">ドキュメントパス</param>
		/// <returns>存在の有無</returns>
		bool Contains( string documentPath );
	}
}
