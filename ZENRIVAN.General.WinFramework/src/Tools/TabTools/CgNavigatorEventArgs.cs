namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
    #region CgNavigatorEventArgs

    /// <summary>
    /// <p>ナビゲータイベントの引数クラスです。</p>
    /// </summary>
    public class CgNavigatorEventArgs : AgNavigatorEventArgs
    {
        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        /// <param name="navigatorDirection">ナビゲータの方向</param>
        public CgNavigatorEventArgs(EgNavigatorDirection navigatorDirection)
            : base(navigatorDirection)
        {
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~CgNavigatorEventArgs()
        {
        }

        #endregion
    }

    #endregion
}
