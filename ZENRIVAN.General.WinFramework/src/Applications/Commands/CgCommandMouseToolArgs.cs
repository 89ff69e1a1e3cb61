using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    /// <summary>
    /// コマンドマウスツール引数クラスです。
    /// </summary>
    public class CgCommandMouseToolArgs : AgCommandMouseToolArgs
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="document">ドキュメント</param>
        /// <param name="mouseTool"></param>
        public CgCommandMouseToolArgs(IgDocument document, IgMouseTool mouseTool)
            : base(document, mouseTool)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="documents">ドキュメントコレクション</param>
        /// <param name="mouseTool"></param>
        public CgCommandMouseToolArgs(IgDocumentCollection documents, IgMouseTool mouseTool)
            : base(documents, mouseTool)
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgCommandMouseToolArgs()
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
