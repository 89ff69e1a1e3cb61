namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
    /// <summary>
    /// アプリケーション登録クラスの既定クラスです。
    /// </summary>
    public abstract class AgRegister : IgRegister
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        protected AgRegister()
        {
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~AgRegister()
        {
        }

        #endregion

        #region IgRegisterメンバ

        /// <summary>
        /// 設定を登録します。
        /// </summary>
        public abstract void RegistConfigration();

        /// <summary>
        /// ロガーを登録します。
        /// </summary>
        public abstract void RegistLogger();

        /// <summary>
        /// 文書を登録します。
        /// </summary>
        public abstract void RegistDocument();

        /// <summary>
        /// ウィンドウを登録します。
        /// </summary>
        public abstract void RegistForm();

        /// <summary>
        /// コマンドを登録します。
        /// </summary>
        public abstract void RegistCommand();

        /// <summary>
        /// 印刷を登録します。
        /// </summary>
        public abstract void RegistPrint();

        #endregion
    }
}
