using System;

using System.Drawing;

using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Licenses;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses
{
	/// <summary>
	/// ライセンスプロバイダインターフェースです。
	/// </summary>
	public interface IcLicenseProvider : IgLicenseProvider
	{
		/// <summary>
		/// インストール日を取得する
		/// </summary>
		DateTime InstalledDate { get; }

		/// <summary>
		/// 体験期間の終了日を取得する
		/// </summary>
		DateTime TrialEndDate { get; }

		/// <summary>
		/// 体験期間の残り日数を取得する
		/// </summary>
		Int32 TrialRemainingDays { get; }
		
		/// <summary>
		/// ライセンスキー情報を取得／設定する
		/// </summary>
		IcLicenseKey LicenseKey { get; set; }

		/// <summary>
		/// ライセンス登録画面を表示する
		/// </summary>
		/// <param name="owner">親ウィンドウ</param>
		/// <param name="licenseState">ライセンス状態</param>
		/// <returns>ダイアログ結果</returns>
		DialogResult ShowRegistration( IWin32Window owner, EcLicenseState licenseState );

		/// <summary>
		/// 残日数を描画する
		/// </summary>
		/// <param name="graphics">グラフィック</param>
		/// <param name="drawArea">描画範囲</param>
		void DrawTrialText( Graphics graphics, Rectangle drawArea );
	}
}
