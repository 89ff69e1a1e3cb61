using System;

using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
	/// <summary>
	/// ウィンドウの管理を行うインターフェイスです。
	/// </summary>
	public interface IgFormManager
	{
		/// <summary>
		/// MDIメインウィンドウを取得する。
		/// </summary>
		Form MdiMainForm { get; }

		/// <summary>
		/// MDI子ウィンドウのアクティブウィンドウを取得する。
		/// </summary>
		Form ActiveMdiChildForm { get; }

		/// <summary>
		/// MDI子ウィンドウのコレクションを取得する。
		/// </summary>
		IgFormCollection MdiChildForms { get; }

		/// <summary>
		/// ウィンドウの構築者を登録する。
		/// </summary>
		/// <param name="formBuilder">ウィンドウの構築者。</param>
		void AddBuilder(IgFormBuilder formBuilder);

		/// <summary>
		/// タイプを取得する。
		/// </summary>
		/// <param name="fullName">取得するタイプの名前空間付き名前。</param>
		/// <returns>処理結果。タイプが未登録の場合は null。</returns>
		Type GetType(string fullName);

		/// <summary>
		/// ウィンドウを表示する。
		/// </summary>
		/// <param name="document">ウィンドウの文書。</param>
		/// <param name="formType">ウィンドウの種類。</param>
		/// <returns>表示したウィンドウ。</returns>
		IgForm Show(IgDocument document, Type formType);

		/// <summary>
		/// ウィンドウを表示する。
		/// </summary>
		/// <param name="documents">ウィンドウの文書コレクション。</param>
		/// <param name="formType">ウィンドウの種類。</param>
		/// <returns>表示したウィンドウ。</returns>
		IgForm Show(IgDocumentCollection documents, Type formType);

		/// <summary>
		/// ウィンドウが存在しているかどうかを確認する。
		/// </summary>
		/// <param name="type">ウィンドウのタイプ。</param>
		/// <returns>処理結果。</returns>
		bool IsExists(Type type);

		/// <summary>
		/// ウィンドウのコレクションを取得する。
		/// </summary>
		/// <param name="type">検索するウィンドウのタイプ。</param>
		/// <returns>ウィンドウのコレクション。</returns>
		IgFormCollection FindByType(Type type);
	}
}
