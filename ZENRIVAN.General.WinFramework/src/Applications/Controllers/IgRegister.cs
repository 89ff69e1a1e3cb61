namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
	/// <summary>
	/// アプリケーションの登録を行うインターフェイスです。
	/// </summary>
	public interface IgRegister
	{
		/// <summary>
		/// 設定を登録する。
		/// </summary>
		void RegistConfigration();

		/// <summary>
		/// ロガーを登録する。
		/// </summary>
		void RegistLogger();

		/// <summary>
		/// 文書を登録する。
		/// </summary>
		void RegistDocument();

		/// <summary>
		/// ウィンドウを登録する。
		/// </summary>
		void RegistForm();

		/// <summary>
		/// コマンドを登録する。
		/// </summary>
		void RegistCommand();

		/// <summary>
		/// 印刷を登録する。
		/// </summary>
		void RegistPrint();
	}
}
