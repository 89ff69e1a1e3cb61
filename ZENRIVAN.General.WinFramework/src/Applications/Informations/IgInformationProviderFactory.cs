using ZENRIVAN.General.WinFramework.Applications.Informations;

namespace ZENRIVAN.General.WinFramework.Applications.Informations
{
	/// <summary>
	/// アプリケーションの情報の提供オブジェクトを作成するファクトリのインターフェイスです。
	/// </summary>
	public interface IgInformationProviderFactory
	{
		/// <summary>
		/// アプリケーションの情報の提供オブジェクトを取得します。
		/// </summary>
		IgInformationProvider Provider { get; }
	}
}
