using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドの提供を行うインターフェイスです。
	/// </summary>
	public interface IgCommandProvider
	{
		/// <summary>
		/// コマンドの構築者を取得する。
		/// </summary>
		/// <param name="commandRequest">コマンド依頼。</param>
		/// <returns>コマンドの構築者。</returns>
		IgCommandBuilder GetCommandBuilder(IgCommandRequest commandRequest);
	}
}
