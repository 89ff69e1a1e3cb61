/*
 * Abstract event arguments that carry one read-only value: the direction of a tab page navigation.
 * The constructor sets it once, and NavigatorDirection returns it. Subclasses supply the
 * constructor argument.
 */
using ZENRIVAN.General.WinFramework.Events;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
    #region AgNavigatorEventArgs

    /// <summary>
    /// <p>
    /// タブページNavigatorイベントをに関する情報を所有するEventArgsのすべてのインプリメントされたクラスのための抽象基底クラスです。
    /// </p>
    /// </summary>
    /// <overview>
    /// <p>
    /// タブページNavigatorイベントをに関する情報を所有するEventArgsのすべてのインプリメントされたクラスのための抽象基底クラスです。
    /// </p>
    /// </overview>
    public abstract class AgNavigatorEventArgs : AgEventArgs, IgNavigatorEventArgs 
    {
        #region フィールド
        #region プライベート

        /// <summary>
        /// Written only in InitializeInstance, so it never changes after construction.
        /// </summary>
        private EgNavigatorDirection _navigatorDirection;

        #endregion
        #endregion

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        /// <param name="navigatorDirection">移動方向。</param>
        protected AgNavigatorEventArgs(EgNavigatorDirection navigatorDirection)
        {
            // インスタンスを初期化します。
            this.InitializeInstance(navigatorDirection);
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~AgNavigatorEventArgs()
        {
        }

        #endregion

        #region プロパティ
        #region パブリック

        /// <summary>
        /// AgPagePanel.Navigate acts on the Left and Right values of this enum and ignores any
        /// other.
        /// </summary>
        public EgNavigatorDirection NavigatorDirection
        {
            get
            {
                return _navigatorDirection;
            }
        }

        #endregion
        #endregion

        #region インスタンス
        #region ユーザ定義コード
        #region プライベート
        #region メソッド

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance(EgNavigatorDirection navigatorDirection)
        {
            // No checking is done, so any enum value, including an undefined one, is stored as
            // given.
            _navigatorDirection = navigatorDirection;
        }

        #endregion
        #endregion
        #endregion
        #endregion
    }

    #endregion
}
