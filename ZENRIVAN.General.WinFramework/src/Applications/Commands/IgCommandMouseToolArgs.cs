using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドのマウスツール情報を表すインターフェイスです。
	/// </summary>
	public interface IgCommandMouseToolArgs : IgCommandDocumentArgs , IgCommandArgs
	{
		/// <summary>
		/// コマンドの情報が持っているマウスツールを取得します。
		/// </summary>
		IgMouseTool MouseTool { get; }
	}
}
