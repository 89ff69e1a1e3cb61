using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書の構築者のコレクションを表すインターフェイスです。
	/// </summary>
	public interface IgDocumentBuilderCollection : IgList<IgDocumentBuilder>
	{
	}
}
