using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドの種類を指定する列挙子です。
	/// </summary>
	public enum EgCommandKind
	{
		/// <summary>
		/// 実行
		/// </summary>
		Execution,

		/// <summary>
		/// 元に戻す
		/// </summary>
		Undo,

		/// <summary>
		/// やり直し
		/// </summary>
		Redo,
	}
}
