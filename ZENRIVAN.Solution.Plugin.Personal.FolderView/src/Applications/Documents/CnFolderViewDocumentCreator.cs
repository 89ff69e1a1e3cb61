/*
 * Supplies the folder-view parts of the document-creation base class: the display name, the
 * new-file dialog title, one file filter, the default folder from the folder-view configuration, a
 * fresh in-memory CnFolderViewDocument, and the content of a new file. The new file is an indented
 * XML tree. Its root "Document" element holds the header written for the FolderView document id,
 * followed by an empty "Data" element. The header object from that write is what
 * CreateDocumentFile returns.
 */
using System.Xml;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
    public class CnFolderViewDocumentCreator : AcDocumentCreator
    {
        public CnFolderViewDocumentCreator()
        {
            InitializeInstance();
        }
        ~CnFolderViewDocumentCreator()
        {
            Dispose(false);
        }

        //-----------

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #region オーバーライド

        protected override string Name
        {
            get
            {
                return "フォルダビュー";
            }
        }
        protected override string FileDialogText
        {
            get
            {
                return "フォルダビューの新規作成";
            }
        }

        protected override void RegistExtensions()
        {
            // The first two entries of the shared folder-view filter constant are passed as
            // AddExtension's two arguments.
            AddExtension(CcConstUtil.FOLDER_VIEW_DOCUMENT_FILE_DIALOG_FILTER[0], CcConstUtil.FOLDER_VIEW_DOCUMENT_FILE_DIALOG_FILTER[1]);
        }

        protected override void CreateBegin()
        {
            //--------------
            // ドキュメントパスの設定
            //--------------

            // フォルダ一覧の設定情報
            IcFolderViewConfiguration configuration = CcConfigurationUtil.FolderView;

            // The path is read from the folder-view configuration's document section each time
            // creation begins, so a changed setting applies to the next document.
            Path = configuration.DocumentSection.Path;
        }

        protected override IcDocument CreateDocumentMemory()
        {
            return new CnFolderViewDocument();
        }

        protected override IcDocumentHeader CreateDocumentFile()
        {
            XmlWriter.Open(System.Xml.Formatting.Indented, 2);
            XmlWriter.WriteStartRoot("Document");

            //--------
            // ヘッダ
            //--------

            IcDocumentHeader header = HeaderOperator.WriteHeader(EcDocumentId.FolderView);

            //--------
            // データ
            //--------

            XmlWriter.WriteElement("Data", "");

            // The root is ended before the writer is closed, so the header and the Data element
            // are enclosed in it.
            XmlWriter.WriteEndRoot();
            XmlWriter.Close();

            return header;
        }
        #endregion

        #region プライベートメソッド

        //-----------
        // 共通処理
        //-----------

        private void InitializeInstance()
        {
        }
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
