using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書のコレクションを表すインターフェイスです。
	/// </summary>
	public interface IgDocumentCollection : IgList<IgDocument>
	{
		/// <summary>
		/// 変更が行われているかどうかの情報を取得または設定します。
		/// </summary>
		bool IsModified { get; set; }

		/// <summary>
		/// 変更が行われている文書の数を取得します。
		/// </summary>
		int ModifiedCount { get; }

		/// <summary>
		/// 変更が行われている文書の保存先のパスを取得します。
		/// </summary>
		string ModifiedPath { get; }
	}
}
