using IO = System.IO;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Threads.Progresses;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
	/// <summary>
	/// 文書の読み込みを行うインターフェイスです。
	/// </summary>
	public interface IgDocumentLoader  :
		IgDisposableProgressThread
	{
		/// <summary>
		/// 文書の読み込みを行う。
		/// </summary>
		/// <param name="document">読み込んだ文書。</param>
		/// <param name="documentRequest">文書の依頼。</param>
		/// <returns>処理結果。</returns>
		EgDocumentResult Load(out IgDocument document, IgDocumentRequest documentRequest);
	}
}
