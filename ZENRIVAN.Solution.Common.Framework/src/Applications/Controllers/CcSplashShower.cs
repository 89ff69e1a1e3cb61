
/*
 * Supplies the splash-screen thread for the base splash shower. The only behavior added here is
 * the factory override, which gives the base class a new CcSplashThread on every call.
 */
using ZENRIVAN.General.WinFramework.Applications.Controllers;
using ZENRIVAN.General.WinFramework.Threads.Splashes;

using ZENRIVAN.Solution.Common.Framework.Threads.Splashes;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Controllers
{
    /// <summary>
    /// このクラスは、スプラッシュ表示クラスです。
    /// </summary>
    public class CcSplashShower : AgSplashShower
    {
        /// <summary>
        /// このコンストラクタでは、新しいインスタンスを初期化します。
        /// </summary>
        public CcSplashShower()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタでは、終了処理が行われることを保証します。
        /// </summary>
        ~CcSplashShower()
        {
        }

        /// <summary>
        /// このメソッドでは、スプラッシュスレッドを生成できます。
        /// 必要に応じて、新しいスプラッシュスレッドクラスのインスタンスを
        /// 返すようにオーバーライドできます。
        /// </summary>
        /// <returns>スプラッシュスレッド</returns>
        protected override IgSplashThread CreateSplashTread()
        {
            // Returns a fresh thread object on each call, and this class keeps no reference to it.
            return new CcSplashThread();
        }

        /// <summary>
        /// このメソッドでは、新しいインスタンスに関する初期化処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、コンストラクターから呼び出されます。<br/>
        /// </remarks>
        private void InitializeInstance()
        {
        }
    }
}
