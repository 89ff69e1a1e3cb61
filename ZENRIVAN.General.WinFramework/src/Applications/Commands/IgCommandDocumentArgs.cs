using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドの文書情報を表すインターフェイスです。
	/// </summary>
	public interface IgCommandDocumentArgs : IgCommandArgs
	{
		/// <summary>
		/// コマンドの情報が文書を持っているかどうかを取得します。
		/// </summary>
		bool HasDocument { get; }

		/// <summary>
		/// コマンドの情報が持っている文書を取得します。
		/// </summary>
		IgDocument Document { get; }

		/// <summary>
		/// コマンドの情報が持っている文書コレクションを取得します。
		/// </summary>
		IgDocumentCollection Documents { get; }
	}
}
