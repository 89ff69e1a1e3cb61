using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Bases
{
	/// <summary>
	/// ＵＩデータを表すインターフェイスです。
	/// </summary>
	public interface IgUIData : IgDisposable
	{
	}
}
