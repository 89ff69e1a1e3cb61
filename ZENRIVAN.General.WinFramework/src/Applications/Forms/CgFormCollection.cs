using ZENRIVAN.General.WinFramework.Applications.Forms;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
    /// <summary>
    /// フォームコレクションクラスです。
    /// </summary>
    public class CgFormCollection : AgFormCollection
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgFormCollection()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgFormCollection()
        {
        }

        #endregion

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }
    }
}
