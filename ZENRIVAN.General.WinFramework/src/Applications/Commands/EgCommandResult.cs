using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンド処理の結果を指定する列挙子です。
	/// </summary>
	public enum EgCommandResult
	{
		/// <summary>
		/// キャンセルした
		/// </summary>
		Canceled,

		/// <summary>
		/// 失敗した
		/// </summary>
		Failed,

		/// <summary>
		/// 成功した
		/// </summary>
		Succeeded
	}
}
