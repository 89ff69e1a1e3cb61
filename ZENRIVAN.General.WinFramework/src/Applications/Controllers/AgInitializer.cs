/*
 * Default startup initializer that splits application setup into three phases, begin, core and
 * end. Each phase is given the main form, the splash thread controller and a register object, and
 * a subclass overrides only the phases it needs.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Threads.Splashes;

namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
    /// <summary>
    /// アプリケーション初期化クラスの既定クラスです。
    /// </summary>
    public abstract class AgInitializer : IgInitializer
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        protected AgInitializer()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~AgInitializer()
        {
        }

        #endregion

        #region IgInitializerメンバ

        /// <summary>
        /// Every default phase ignores its arguments and returns true, so overriding one phase
        /// leaves the other two as no-ops that return true.
        /// </summary>
        public virtual Boolean
            InitializeBegin(Form mf,
                            IgSplashThreadController stc,
                            IgRegister reg)
        {
            return true;
        }

        public virtual Boolean
            InitializeCore(Form mf,
                           IgSplashThreadController stc,
                           IgRegister reg)
        {
            return true;
        }

        public virtual Boolean
            InitializeEnd(Form mf,
                          IgSplashThreadController stc,
                          IgRegister reg)
        {
            return true;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
