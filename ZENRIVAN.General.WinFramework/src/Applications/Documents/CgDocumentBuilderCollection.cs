using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// 文書ビルダコレクションクラスです。
    /// </summary>
    public class CgDocumentBuilderCollection
        : AgList<IgDocumentBuilder>,
            IgDocumentBuilderCollection
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgDocumentBuilderCollection()
            : base()
        {
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgDocumentBuilderCollection()
        {
        }

        #endregion
    }
}
