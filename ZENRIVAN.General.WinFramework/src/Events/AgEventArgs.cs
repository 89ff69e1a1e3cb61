/*
 * Abstract base for the framework's event arguments. It carries no data, and its constructor only
 * runs an empty InitializeInstance, so subclasses add all content.
 */
namespace ZENRIVAN.General.WinFramework.Events
{
    public abstract class AgEventArgs : IgEventArgs
    {
        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        protected AgEventArgs()
        {
            // インスタンスを初期化します。
            InitializeInstance();
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~AgEventArgs()
        {
        }

        #endregion

        #region インスタンス

        #region メソッド
        #region プライベート

        /// <summary>
        /// Empty hook called once from the constructor.
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
        #endregion

        #endregion
    }
}
