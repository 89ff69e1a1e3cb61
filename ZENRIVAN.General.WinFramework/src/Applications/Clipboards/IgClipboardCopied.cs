namespace ZENRIVAN.General.WinFramework.Applications.Clipboards
{
	/// <summary>
	/// クリップボードにコピーする情報を表すインターフェイスです。
	/// </summary>
	public interface IgClipboardCopied
	{
	}
}
