namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
	/// <summary>
	/// マウスツールの情報を表すインターフェイスです。
	/// </summary>
	public interface IgMouseToolArgs
	{
	}
}
