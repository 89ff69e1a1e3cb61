/*
 * Mouse tool that adds no behavior of its own to AgMouseTool. Its constructor runs an empty
 * InitializeInstance, and its finalizer calls Dispose(false).
 */
namespace ZENRIVAN.General.WinFramework.Tools.MouseTools.NullMouseTools
{
    public class CgNullMouseTool : AgMouseTool
    {
        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>このクラスの新しいインスタンスを構築します。</p>
        /// </summary>
        public CgNullMouseTool()
        {
            InitializeInstance();
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~CgNullMouseTool()
        {
            Dispose(false);
        }

        #endregion

        #region インスタンス

        #region メソッド

        private void InitializeInstance()
        {
        }

        #endregion
        #endregion
    }
}
