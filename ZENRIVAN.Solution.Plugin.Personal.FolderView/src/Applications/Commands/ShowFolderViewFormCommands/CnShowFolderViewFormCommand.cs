/*
 * Shows the folder view form, or brings the open one to the front, so only one is kept. When no
 * form is open, GetFolderViewDocument runs first and gives the document the form is shown for. It
 * loads the file at the configured path if that file exists, or creates a new document otherwise.
 * Document and display failures set CommandResult to Failed or Canceled instead of throwing.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.ShowFolderViewFormCommands
{
    public class CnShowFolderViewFormCommand : AcCommand
    {
        #region プロパティ

        /// <summary>
        /// Read from configuration on each access rather than cached in a field.
        /// </summary>
        private string FolderViewDocumentPath
        {
            get
            {
                // フォルダ一覧の設定情報
                IcFolderViewConfiguration configuration = CcConfigurationUtil.FolderView;

                // フォルダ一覧ドキュメントのパス
                return configuration.DocumentSection.Path;
            }
        }

        /// <summary>
        /// Chooses in GetFolderViewDocument between loading the document and creating a new one.
        /// </summary>
        private bool IsExistsFolderViewDocumentFile
        {
            get
            {
                return CgFileUtil.IsExists(FolderViewDocumentPath);
            }
        }

        #endregion

        #region コンストラクタ、デストラクタ

        public CnShowFolderViewFormCommand()
        {
            InitializeInstance();
        }
        /// <summary>
        /// The finalizer passes false, so TerminateInstance is skipped and only the base cleanup
        /// runs.
        /// </summary>
        ~CnShowFolderViewFormCommand()
        {
            Dispose(false);
        }

        /// <summary>
        /// Instance teardown runs before the base class disposes, and only on an explicit Dispose.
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

        /// <summary>
        /// Only one folder view form is kept: an existing one is activated instead of opening
        /// another.
        /// </summary>
        protected override void RunExecutionCore()
        {
            // フォームマネージャ
            IgFormManager formManager = CgFormManager.Global;

            // フォルダビューフォーム
            Type folderViewFormType = typeof(CnFolderViewForm);

            // フォームの検索
            if (!(formManager.IsExists(folderViewFormType)))
            {
                // フォルダビュードキュメントの取得
                IgDocument document = GetFolderViewDocument();

                // フォルダビューフォームの表示
                if (CgInstanceUtil.IsAlived(document))
                {
                    // An out-of-memory failure while showing the form is reported as a failed
                    // command rather than thrown.
                    try
                    {
                        formManager.Show(document, folderViewFormType);
                    }
                    catch (OutOfMemoryException)
                    {
                        // Only out-of-memory is caught here; any other exception from Show reaches
                        // the caller.
                        CommandResult = EgCommandResult.Failed;
                    }
                }
            }
            else
            {
                // フォルダビューフォームの検索
                Form form = formManager.FindByType(folderViewFormType)[0];

                // フォルダビューフォームのアクティブ化
                form.Activate();
            }
        }
        #endregion

        #region プライベートメソッド

        //-----------
        // 共通処理
        //-----------

        private void InitializeInstance()
        {
            // Flags this command as not taking part in undo and redo.
            CanUndoRedo = false;
        }
        private void TerminateInstance()
        {
        }

        //-----------

        private IgDocument GetFolderViewDocument()
        {
            // ドキュメントマネージャの取得
            IgDocumentManager manager = CgDocumentManager.Global;

            IgDocument document = null;

            // The same document type is requested for both branches; only the boolean argument
            // differs, true for Load and false for Create.
            Type folderViewDocumentType = typeof(CnFolderViewDocument);

            // フォルダビュードキュメントの存在チェック
            EgDocumentResult result = EgDocumentResult.Failed;

            // An existing file is loaded; otherwise a new document is created at the configured
            // path.
            if (IsExistsFolderViewDocumentFile)
            {
                // フォルダビュードキュメントの読み込み
                result = manager.Load(out document, new CgDocumentRequest(folderViewDocumentType, true));
            }
            else
            {
                // フォルダビュードキュメントの作成
                result = manager.Create(out document, new CgDocumentRequest(folderViewDocumentType, false));
            }
            // Any result other than success returns null so no form is shown; cancellation is
            // reported apart from failure.
            if (result != EgDocumentResult.Succeeded)
            {
                // The value the manager set through the out parameter is dropped on any
                // non-success result.
                document = null;

                // Failed is set first and replaced only for Canceled: a Canceled result ends as
                // Canceled, and any other non-success result stays Failed.
                CommandResult = EgCommandResult.Failed;

                if (result == EgDocumentResult.Canceled)
                {
                    CommandResult = EgCommandResult.Canceled;
                }
            }
            // On success CommandResult is left unchanged here and the loaded or created document
            // goes back to RunExecutionCore.
            return document;
        }
        #endregion
    }
}
