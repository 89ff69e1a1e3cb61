using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
    /// <summary>
    /// フォームコレクションの既定クラスです。
    /// </summary>
    public abstract class AgFormCollection
        : AgList<Form>,
            IgFormCollection
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        protected AgFormCollection()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~AgFormCollection()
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
