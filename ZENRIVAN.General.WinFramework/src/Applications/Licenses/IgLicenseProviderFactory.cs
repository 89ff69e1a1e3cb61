using ZENRIVAN.General.WinFramework.Applications.Licenses;

namespace ZENRIVAN.General.WinFramework.Applications.Licenses
{
	/// <summary>
	/// ライセンスの提供オブジェクトを作成するファクトリのインターフェイスです。
	/// </summary>
	public interface IgLicenseProviderFactory
	{
		/// <summary>
		/// ライセンスの提供オブジェクトを取得します。
		/// </summary>
		IgLicenseProvider Provider { get; }
	}
}
