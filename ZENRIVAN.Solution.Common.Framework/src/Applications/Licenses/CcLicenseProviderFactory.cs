/*
 * Supplies the license provider to the framework: each call to Create returns a new
 * CcLicenseProvider, and this factory caches no provider instance.
 */
using ZENRIVAN.General.WinFramework.Applications.Licenses;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses
{
    /// <summary>
    /// ライセンスプロバイダファクトリクラス
    /// </summary>
    public class CcLicenseProviderFactory : AgLicenseProviderFactory
    {
            /// <summary>
            /// 標準コンストラクタ
            /// </summary>
            public CcLicenseProviderFactory()
            {
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~CcLicenseProviderFactory()
            {
            }

            /// <summary>
            /// インスタンスを生成する
            /// </summary>
            /// <returns>インスタンス</returns>
            protected override IgLicenseProvider Create()
            {
                // Any caching belongs to the caller, because this override keeps no reference to
                // what it returns.
                return new CcLicenseProvider();
            }
    }
}
