using ZENRIVAN.General.WinFramework.Applications.Licenses;

namespace ZENRIVAN.General.WinFramework.Applications.Licenses
{
	/// <summary>
	/// ライセンスの提供を行うインターフェイスです。
	/// </summary>
	public interface IgLicenseProvider
	{
		/// <summary>
		/// トライアルかどうかを取得します。
		/// </summary>
		bool IsTrial { get; }

		/// <summary>
		/// ライセンスをチェックする。
		/// </summary>
		/// <returns>処理結果。</returns>
		bool Check();
	}
}
