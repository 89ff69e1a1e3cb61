/*
 * Tells the command framework when the project property command can run. The builder is tied to
 * the CcProjectPropertyCommand type through its base constructor. CanHandle accepts a request only
 * when it comes from an IcMdiMainForm, has the builder's command type, and carries exactly one
 * document that passes IsAlived.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands.ProjectPropertyCommands
{
    public class CcProjectPropertyCommandBuilder : AgCommandBuilder
    {
        #region - 宣言(Declaration) -

        #region + 変数(Variable) +

        /// <summary>
        /// The command type handed to the base builder constructor; it names the command this
        /// builder is for.
        /// </summary>
        private static readonly Type __TYPE = typeof(CcProjectPropertyCommand);

        #endregion

        #endregion

        #region - コンストラクタ・デストラクタ(Constructor & Destructor) -

        public CcProjectPropertyCommandBuilder()
            : base(__TYPE)
        {
        }

        ~CcProjectPropertyCommandBuilder()
        {
        }

        #endregion

        #region - メソッド(Method) -

        #region + ハンドルできるかどうか取得する(CanHandle) +

        /// <summary>
        /// Each check returns false as soon as it fails, so true means every condition below held.
        /// </summary>
        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;

            // 指定した要求者がメインフォームかどうかをチェックする。
            if (!(request.Executant is IcMdiMainForm))
            {
                return false;
            }

            // コマンドが目的のコマンドタイプかどうかをチェックする。
            if (!request.CommandType.Equals(this.CommandType))
            {
                return false;
            }

            // 指定したドキュメントコマンド引数でドキュメントがあるかどうかをチェックする。
            IgCommandDocumentArgs args = request.CommandArgs as IgCommandDocumentArgs;

            if (args.IsNull())
            {
                return false;
            }

            if (!args.HasDocument)
            {
                return false;
            }

            // A request with no documents or with several is refused, even if every one of them is
            // alive.
            if (args.Documents.Count != 1)
            {
                return false;
            }

            IcProjectDocument document = null;

            // 指定したドキュメントがプロジェクトドキュメントとして有効かどうかをチェックする。
            foreach (IgDocument x in args.Documents)
            {
                document = x as IcProjectDocument;

                if (!document.IsAlived())
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #endregion
    }
}
