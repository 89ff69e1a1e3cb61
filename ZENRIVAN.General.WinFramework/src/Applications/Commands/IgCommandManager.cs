using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドの管理を行うインターフェイスです。
	/// </summary>
	public interface IgCommandManager
	{
		/// <summary>
		/// コマンドの提供者を登録する。
		/// </summary>
		/// <param name="commandProvider">コマンドの提供者。</param>
		void AddProvider(IgCommandProvider commandProvider);

		/// <summary>
		/// コマンドの実行を行う。
		/// </summary>
		/// <param name="commandRequest">コマンド依頼。</param>
		/// <returns>処理結果。</returns>
		EgCommandResult Execute(IgCommandRequest commandRequest);
	}
}
