using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Bases
{
	/// <summary>
	/// ＵＩロジックを表すインターフェイスです。
	/// </summary>
	public interface IgUILogic : IgDisposable
	{
	}
}
