namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
	/// <summary>
	/// アプリケーションの終了処理を行うインターフェイスです。
	/// </summary>
	public interface IgTerminater
	{
		/// <summary>
		/// 終了の開始処理を行う。
		/// </summary>
		/// <returns>処理結果。</returns>
		bool TerminateBegin();

		/// <summary>
		/// 終了の中心処理を行う。
		/// </summary>
		/// <returns>処理結果。</returns>
		bool TerminateCore();

		/// <summary>
		/// 終了の終了処理を行う。
		/// </summary>
		/// <returns>処理結果。</returns>
		bool TerminateEnd();
	}
}
