using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    /// <summary>
    /// コマンドビルダコレクションクラスです。
    /// </summary>
    public class CgCommandBuilderCollection : AgCommandBuilderCollection
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgCommandBuilderCollection()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgCommandBuilderCollection()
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
