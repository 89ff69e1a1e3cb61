/*
 * Command argument type that wraps either one document or a document collection, passes it to the
 * base class and then runs an empty initialization hook.
 */
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    /// <summary>
    /// コマンドドキュメント引数クラスです。
    /// </summary>
    public class CgCommandDocumentArgs : AgCommandDocumentArgs
    {
        #region コンストラクタ・デストラクタ

        public CgCommandDocumentArgs(IgDocument document)
            : base(document)
        {
            InitializeInstance();
        }

        /// <summary>
        /// Overload for commands that act on several documents at once; the collection is handed
        /// straight to the base constructor.
        /// </summary>
        public CgCommandDocumentArgs(IgDocumentCollection documents)
            : base(documents)
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgCommandDocumentArgs()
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
