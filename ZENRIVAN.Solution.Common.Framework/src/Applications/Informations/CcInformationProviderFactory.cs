using ZENRIVAN.General.WinFramework.Applications.Informations;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Informations {
	/// <summary>
	/// <para>クラス名     : CcInformationProviderFactory</para>
	/// <para>サマリ説明   : CcInformationProviderFactoryクラスは、
	///                      インフォメーションプロバイダを生成する機能を提供します。</para>
	/// </summary>
	public class CcInformationProviderFactory : AgInformationProviderFactory {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CcInformationProviderFactory() {
		}
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcInformationProviderFactory() {
		}
		/// <summary>
		/// インフォメーションプロバイダを生成します。
		/// </summary>
		/// <returns>生成されたインフォメーションプロバイダ</returns>
		protected override IgInformationProvider Create() {
			// Each call creates a new CcInformationProvider; the base factory decides when Create
			// runs.
			return new CcInformationProvider();
		}
	}
}
