using IO = System.IO;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書の生成を行うインターフェイスです。
	/// </summary>
	public interface IgDocumentCreator  : IgDisposable
	{
		/// <summary>
		/// 文書の生成を行う。
		/// </summary>
		/// <param name="document">生成する文書。</param>
		/// <param name="documentRequest">文書の依頼。</param>
		/// <returns>処理結果。</returns>
		EgDocumentResult Create(out IgDocument document, IgDocumentRequest documentRequest);
	}
}
