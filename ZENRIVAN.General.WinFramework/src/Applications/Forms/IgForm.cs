using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
	/// <summary>
	/// ウィンドウを表すインターフェイスです。
	/// </summary>
	public interface IgForm : IgDisposableForm, IgCommandExecutable
	{
		/// <summary>
		/// ウィンドウが持っている文書コレクションを取得します。
		/// </summary>
		IgDocumentCollection Documents { get; }

		/// <summary>
		/// ウィンドウが文書を持っているかどうかを取得します。
		/// </summary>
		bool HasDocument { get; }

		/// <summary>
		/// ウィンドウが持っている文書を取得します。
		/// </summary>
		IgDocument Document { get; }

		/// <summary>
		/// 文書の登録を行う。
		/// </summary>
		/// <param name="document">登録する文書。</param>
		void AddDocument(IgDocument document);

		/// <summary>
		/// 文書コレクションの登録を行う。
		/// </summary>
		/// <param name="documents">登録する文書コレクション。</param>
		void AddDocuments(IgDocumentCollection documents);

		/// <summary>
		/// 文書の解除を行う。
		/// </summary>
		/// <param name="document">解除する文書。</param>
		void RemoveDocument(IgDocument document);

		/// <summary>
		/// 文書コレクションの解除を行う。
		/// </summary>
		void RemoveDocuments();
	}
}
