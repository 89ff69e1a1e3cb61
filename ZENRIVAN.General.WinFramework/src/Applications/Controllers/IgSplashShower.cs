using ZENRIVAN.General.WinFramework.Threads.Splashes;


namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
	using Forms = System.Windows.Forms;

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
