using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// ドキュメント辞書の既定クラスです。
    /// </summary>
    public abstract class AgDocumentDictionary
        : AgDictionary<String, IgDocument>,
            IgDocumentDictionary
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        protected AgDocumentDictionary()
            : base()
        {
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~AgDocumentDictionary()
        {
        }

        #endregion
    }
}
