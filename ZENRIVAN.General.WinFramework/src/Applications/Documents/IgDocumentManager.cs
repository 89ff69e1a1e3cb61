using System;

using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書の管理を行うインターフェイスです。
	/// </summary>
	public interface IgDocumentManager
	{
		/// <summary>
		/// 文書の構築者の登録を行う。
		/// </summary>
		/// <param name="documentBuilder">文書の構築者。</param>
		void AddBuilder(IgDocumentBuilder documentBuilder);

		/// <summary>
		/// タイプを取得する。
		/// </summary>
		/// <param name="fullName">取得するタイプの名前空間付き名前。</param>
		/// <returns>処理結果。タイプが未登録の場合は null。</returns>
		Type GetType(string fullName);

		/// <summary>
		/// 文書が登録されているかどうかを確認する。
		/// </summary>
		/// <param name="document">確認する文書。</param>
		/// <returns>処理結果。</returns>
		bool IsExists(IgDocument document);

		/// <summary>
		/// 文書にキーを登録する。
		/// </summary>
		/// <param name="document">登録する文書。</param>
		void Add(IgDocument document);

		/// <summary>
		/// 文書から登録されているキーを解除する。
		/// </summary>
		/// <param name="key">解除する文書のキー。</param>
		void Remove(string key);

		/// <summary>
		/// 文書から登録されているキーを解除する。
		/// </summary>
		/// <param name="document">解除する文書。</param>
		void Remove(IgDocument document);

		/// <summary>
		/// 文書から登録されているキーを全て解除する。
		/// </summary>
		void RemoveAll();

		/// <summary>
		/// 文書のキーを付け替えする。
		/// </summary>
		/// <param name="key">文書の付け替える前のキー。</param>
		/// <param name="document">付け替える文書。</param>
		void Replace(string key, IgDocument document);

		/// <summary>
		/// 文書のコレクションを検索する。
		/// </summary>
		/// <param name="owner">検索する文書の所有者。</param>
		/// <returns>検索結果。</returns>
		IgDocumentCollection FindByOwner(object owner);

		/// <summary>
		/// 文書の生成を行う。
		/// </summary>
		/// <param name="document">生成する文書。</param>
		/// <param name="documentRequest">文書の依頼。</param>
		/// <returns>処理結果。</returns>
		EgDocumentResult Create(out IgDocument document, IgDocumentRequest documentRequest);

		/// <summary>
		/// 文書の読み込みを行う。
		/// </summary>
		/// <param name="document">読み込んだ文書。</param>
		/// <param name="documentRequest">文書の依頼。</param>
		/// <returns>処理結果。</returns>
		EgDocumentResult Load(out IgDocument document, IgDocumentRequest documentRequest);

		/// <summary>
		/// 文書の保存を行う。
		/// </summary>
		/// <param name="document">保存する文書。</param>
		/// <param name="documentRequest">文書の依頼。</param>
		/// <returns>処理結果。</returns>
		EgDocumentResult Save(IgDocument document, IgDocumentRequest documentRequest);

		/// <summary>
		/// 文書の複数保存を行う。
		/// </summary>
		/// <param name="documents">保存する文書。</param>
		/// <param name="documentRequest">文書の依頼。</param>
		/// <returns>処理結果。</returns>
		bool Saves(IgDocumentCollection documents, IgDocumentRequest documentRequest);

		/// <summary>
		/// 文書の全ての保存を行う。
		/// </summary>
		/// <param name="documentRequest">文書の依頼。</param>
		/// <returns>処理結果。</returns>
		bool SaveAll(IgDocumentRequest documentRequest);
	}
}
