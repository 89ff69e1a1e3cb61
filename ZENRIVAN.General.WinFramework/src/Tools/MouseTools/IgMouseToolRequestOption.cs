namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
	/// <summary>
	/// マウスツール要求のオプションを表すインターフェイスです。
	/// </summary>
	public interface IgMouseToolRequestOption
	{
	}
}
