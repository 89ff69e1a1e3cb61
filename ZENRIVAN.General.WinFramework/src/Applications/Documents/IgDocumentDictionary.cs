using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書をキーごとに保持するディクショナリを表すインターフェイスです。
	/// </summary>
	public interface IgDocumentDictionary : IgDictionary<string, IgDocument>
	{
	}
}
