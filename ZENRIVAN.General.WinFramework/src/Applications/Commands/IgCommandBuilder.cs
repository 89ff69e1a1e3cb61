using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドの構築を行うインターフェイスです。
	/// </summary>
	public interface IgCommandBuilder
	{
		/// <summary>
		/// コマンドを生成する。
		/// </summary>
		/// <returns>コマンド。</returns>
		IgCommand Create();

		/// <summary>
		/// 構築対象かどうか。
		/// </summary>
		/// <param name="commandRequest">コマンド依頼。</param>
		/// <returns>処理結果。</returns>
		bool CanHandle(IgCommandRequest commandRequest);
	}
}
