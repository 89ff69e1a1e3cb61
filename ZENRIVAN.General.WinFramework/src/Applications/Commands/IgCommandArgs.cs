namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドの情報を表すインターフェイスです。
	/// </summary>
	public interface IgCommandArgs
	{
	}
}
