using ZENRIVAN.General.ComFramework.Files;

using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;
using ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
    /// <summary>
    /// ファイル項目子フォームインターフェースです。
    /// </summary>
    public interface IcFileItemMdiChildForm : IcMdiChildForm
	{
		/// <summary>
		/// ドキュメントパスを設定する
		/// </summary>
		string DocumentPath { set; }

		/// <summary>
		/// バインダー項目リファレンスを設定する
		/// </summary>
		IcInternalFileItemNode InternalFileItemNode { set; }

		/// <summary>
		/// 親プロジェクトドキュメントを取得する
		/// </summary>
		IcProjectDocument ProjectDocument { get; }

		/// <summary>
		/// 親プロジェクトのプロパティが変更された時に呼び出されます。
		/// </summary>
		void UpdateByProjectProperty();

		/// <summary>
		/// 既存ドキュメントとして保存する
		/// </summary>
		bool SaveAsDocument( PathValidationHandler handler );
    }
}
