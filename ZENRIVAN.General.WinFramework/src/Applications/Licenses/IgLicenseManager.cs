using System;

using ZENRIVAN.General.WinFramework.Applications.Licenses;

namespace ZENRIVAN.General.WinFramework.Applications.Licenses
{
	/// <summary>
	/// ライセンスの管理のインターフェイスです。
	/// </summary>
	public interface IgLicenseManager
	{
		/// <summary>
		/// ライセンス提供者のファクトリのタイプを設定します。
		/// </summary>
		Type FactoryType { set; }

		/// <summary>
		/// ライセンスの提供者を取得します。
		/// </summary>
		IgLicenseProvider Provider { get; }
	}
}
