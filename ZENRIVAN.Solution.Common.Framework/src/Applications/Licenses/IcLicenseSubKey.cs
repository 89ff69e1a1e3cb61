using ZENRIVAN.General.ComFramework.OperatingSystems.Registries;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses
{
    /// <summary>
    /// ライセンスサブキーインターフェースです。
    /// </summary>
    public interface IcLicenseSubKey : IgSubKey
	{
		/// <summary>
		/// ライセンスキーを持っているかどうかを取得する
		/// </summary>
		bool IsExistsKeyValue { get; }

		/// <summary>
		/// ライセンスキーを取得／設定する
		/// </summary>
		IcLicenseKey Key { get; set; }
	}
}
