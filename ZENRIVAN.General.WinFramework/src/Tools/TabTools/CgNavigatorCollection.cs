namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
    /// <summary>
    /// ナビゲータコレクションクラスです。
    /// </summary>
    public class CgNavigatorCollection : AgNavigatorCollection
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgNavigatorCollection()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgNavigatorCollection()
        {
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
