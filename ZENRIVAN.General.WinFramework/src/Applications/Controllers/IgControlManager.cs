using System;

using ZENRIVAN.General.WinFramework.Applications.Controllers;

using Threading = System.Threading;

namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
	/// <summary>
	/// アプリケーション管理のインターフェイスです。
	/// </summary>
	public interface IgControlManager
	{
		/// <summary>
		/// 多重起動を許可しているかどうかを指定します。
		/// </summary>
		bool IsAllowMultiplexProcess { set; }

		/// <summary>
		/// 情報提供者のファクトリのタイプを設定します。
		/// </summary>
		Type InformationProviderFactoryType { set; }

		/// <summary>
		/// ライセンス提供者のファクトリのタイプを設定します。
		/// </summary>
		Type LicenseProviderFactoryType { set; }

		/// <summary>
		/// スプラッシュ表示者のタイプを設定します。
		/// </summary>
		Type SplashShowerType { set; }

		/// <summary>
		/// 初期化者のタイプを設定します。
		/// </summary>
		Type InitializerType { set; }

		/// <summary>
		/// 登録者のタイプを設定します。
		/// </summary>
		Type RegisterType { set; }

		/// <summary>
		/// 終了者のタイプを設定します。
		/// </summary>
		Type TerminaterType { set; }

		/// <summary>
		/// アプリケーションを実行する。
		/// </summary>
		/// <param name="mainFormType">メインフォームのタイプ。</param>
		/// <returns>処理結果。</returns>
		bool Run(Type mainFormType);
	}
}
