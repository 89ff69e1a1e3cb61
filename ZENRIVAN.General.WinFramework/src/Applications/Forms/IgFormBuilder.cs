using System;

using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
	/// <summary>
	/// ウィンドウの構築を表すインターフェイスです。
	/// </summary>
	public interface IgFormBuilder
	{
		/// <summary>
		/// ウィンドウのタイプを取得する。
		/// </summary>
		Type FormType { get; }

		/// <summary>
		/// ウィンドウを生成する。
		/// </summary>
		/// <returns>ウィンドウ。</returns>
		IgForm Create();

		/// <summary>
		/// 構築対象かどうか。
		/// </summary>
		/// <param name="documents">ウィンドウの文書。</param>
		/// <param name="formType">ウィンドウのタイプ。</param>
		/// <returns>処理結果。</returns>
		bool CanHandle(IgDocumentCollection documents, Type formType);
	}
}
