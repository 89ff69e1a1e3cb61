using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments
{
    /// <summary>
    /// プロジェクト一覧インタフェースです。
    /// </summary>
    public interface IcProjectCollection : IgList<IcProject>, System.ICloneable
    {
		/// <summary>
		/// 項目を追加します。
		/// <param name="documentPath">プロジェクトドキュメントパス</param>
		/// </summary>
		void Add( string documentPath );

		/// <summary>
		/// 項目を削除する
		/// <param name="documentPath">プロジェクトドキュメントパス</param>
		/// </summary>
		IcProject Remove( string documentPath );

		/// <summary>
		/// プロジェクトドキュメントパスを置き換えます。
		/// </summary>
		/// <param name="oldDocumentPath">プロジェクトドキュメントパス（旧）</param>
		/// <param name="newDocumentPath">プロジェクトドキュメントパス（新）</param>
		void Replace( string oldDocumentPath, string newDocumentPath );

		/// <summary>
		/// プロジェクトドキュメントが含まれているかどうか
		/// </summary>
		/// <param name="documentPath">プロジェクトドキュメントパス</param>
		/// <returns>含んでいるかどうか</returns>
		bool Contains( string documentPath );
    }
}
