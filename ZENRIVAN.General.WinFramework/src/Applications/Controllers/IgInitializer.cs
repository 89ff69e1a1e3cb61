using ZENRIVAN.General.WinFramework.Threads.Splashes;


namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
	using Forms = System.Windows.Forms;

	/// <summary>
	/// アプリケーションの初期化を行うインターフェイスです。
	/// </summary>
	public interface IgInitializer
	{
		/// <summary>
		/// 初期化の開始処理を行う。
		/// </summary>
		/// <param name="mf">メインフォーム。</param>
		/// <param name="stc">スプラッシュのスレッドコントローラ。</param>
		/// <param name="reg">登録者。</param>
		/// <returns>処理結果。</returns>
		bool InitializeBegin(Forms.Form mf, IgSplashThreadController stc, IgRegister reg);

		/// <summary>
		/// 初期化の中心処理を行う。
		/// </summary>
		/// <param name="mf">メインフォーム。</param>
		/// <param name="stc">スプラッシュのスレッドコントローラ。</param>
		/// <param name="reg">登録者。</param>
		/// <returns>処理結果。</returns>
		bool InitializeCore(Forms.Form mf, IgSplashThreadController stc, IgRegister reg);

		/// <summary>
		/// 初期化の終了処理を行う。
		/// </summary>
		/// <param name="mf">メインフォーム。</param>
		/// <param name="stc">スプラッシュのスレッドコントローラ。</param>
		/// <param name="reg">登録者。</param>
		/// <returns>処理結果。</returns>
		bool InitializeEnd(Forms.Form mf, IgSplashThreadController stc, IgRegister reg);
	}
}
