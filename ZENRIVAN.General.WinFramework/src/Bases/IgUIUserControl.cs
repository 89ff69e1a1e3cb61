using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Bases
{
	/// <summary>
	/// ＵＩユーザーコントロールを表すインターフェイスです。
	/// </summary>
	public interface IgUIUserControl : IgDisposableUserControl
	{
	}
}
