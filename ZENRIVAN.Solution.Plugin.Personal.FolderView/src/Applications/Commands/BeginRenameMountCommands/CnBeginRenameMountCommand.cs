/*
 * Command that hands the start of a mount rename to the tree view that issued the request. The
 * base command drives it. RunExecutionCore casts the request's executant to CnMountTreeView and
 * calls its BeginRenameMount. The instance is set up with undo/redo off, because the command
 * records no before or after state.
 */
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.BeginRenameMountCommands
{
    public class CnBeginRenameMountCommand : AcCommand
    {
        #region プロパティ

        //-----------
        // 共通処理
        //-----------

        private InFolderViewDocument Document
        {
            // Reads the document through the request's args. The direct casts throw
            // InvalidCastException if the args are not document args or the document is not a
            // folder view document.
            get
            {
                // コマンドの要求
                IgCommandArgs args = CommandRequest.CommandArgs;

                // コマンドの引数
                IgCommandDocumentArgs argsTp = (IgCommandDocumentArgs)args;

                // コマンドの結果
                return (InFolderViewDocument)(argsTp.Document);
            }
        }
        private CnMountTreeView Executant
        {
            get
            {
                // コマンドの結果
                return (CnMountTreeView)(CommandRequest.Executant);
            }
        }

        #endregion

        #region コンストラクタ、デストラクタ

        public CnBeginRenameMountCommand()
        {
            InitializeInstance();
        }
        ~CnBeginRenameMountCommand()
        {
            Dispose(false);
        }

        /// <summary>
        /// Instance teardown runs only on an explicit dispose. The finalizer passes false, so only
        /// the base step runs then.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region オーバーライドメソッド

        protected override void RunExecutionCore()
        {
            Executant.BeginRenameMount();
        }

        #endregion

        #region プライベートメソッド

        //-----------
        // 共通処理
        //-----------

        private void InitializeInstance()
        {
            CanUndoRedo = false;
        }
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
