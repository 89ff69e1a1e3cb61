using ZENRIVAN.General.WinFramework.Threads.Splashes;

using Forms = System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
	/// <summary>
	/// スプラッシュの表示を行うインターフェイスです。
	/// </summary>
	public interface IgSplashShower
	{
		/// <summary>
		/// スプラッシュを表示する。
		/// </summary>
		/// <param name="mainForm">メインフォーム。</param>
		/// <returns>スプラッシュのスレッドコントローラ。</returns>
		IgSplashThreadController Show(Forms.Form mainForm);
	}
}
