namespace ZENRIVAN.General.WinFramework.Events
{
	/// <summary>
	/// イベントの引数を表すインターフェイスです。
	/// </summary>
	public interface IgEventArgs
	{
	}
}
