using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// ドキュメント辞書クラスです。
    /// </summary>
    public class CgDocumentDictionary : AgDocumentDictionary
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgDocumentDictionary()
            : base()
        {
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgDocumentDictionary()
        {
        }

        #endregion
    }
}
