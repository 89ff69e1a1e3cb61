/*
 * Saves a binder as an XML file with a Document root. Inside it go the header, written by the
 * header operator with the Binder document ID, then a Data element. Its Projects element lists one
 * Project entry per project, with each path made relative to the binder file's directory.
 * AcDocumentSaver decides whether to write and calls SaveDocumentFile, while this class supplies
 * the name, dialog text and file filter. Message and progress updates are overridden to do
 * nothing, so the progress computed per project is not shown.
 */
using System.Xml;

using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Files.Xmls;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments
{
    /// <summary>
    /// バインダのドキュメントの保存を管理するためのクラスです。
    /// このクラスは継承できます。
    /// </summary>
    public class CcBinderDocumentSaver : AcDocumentSaver
    {
        #region CcBinderDocumentSaver の定数

        #endregion

        #region CcBinderDocumentSaver のフィールド
        #endregion

        #region CcBinderDocumentSaver のプロパティ

        protected override string Name
        {
            get { return "バインダ"; }
        }

        protected override string FileDialogText
        {
            get { return "バインダの別名保存"; }
        }

        /// <summary>
        /// Hides the base Document with a cast to IcBinderDocument; null when the document is of
        /// another type.
        /// </summary>
        private IcBinderDocument Document
        {
            get {
                IcBinderDocument document = base.Document as IcBinderDocument;
                return document;
            }
        }

        #endregion
        #region CcBinderDocumentSaver のデストラクタ

        ~CcBinderDocumentSaver()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        #endregion
        #region CcBinderDocumentSaver のコンストラクタ

        public CcBinderDocumentSaver()
        {
            InitializeInstance();
        }

        #endregion

        #region CcBinderDocumentSaver のメソッド

        #region 共通メソッド

        /// <summary>
        /// Registers the binder filter from the first two entries of the filter constant.
        /// </summary>
        protected override void RegistExtensions()
        {
            AddExtension(CcConstUtil.BINDER_DOCUMENT_FILE_DIALOG_FILTER[0], CcConstUtil.BINDER_DOCUMENT_FILE_DIALOG_FILTER[1]);
        }

        #endregion

        #region 内部メソッド

        protected override void UpdateMessage(string message)
        {
        }

        protected override void UpdateProgress(int value)
        {
        }

        /// <summary>
        /// The root is opened before the header and data are written inside it, and Close runs only
        /// after the root is ended. The returned header becomes the document's header in
        /// SaveDocument.
        /// </summary>
        protected override IcDocumentHeader SaveDocumentFile()
        {
            XmlWriter.Open(Formatting.Indented, 2);
            XmlWriter.WriteStartRoot("Document");

            IcDocumentHeader header = HeaderOperator.WriteHeader(EcDocumentId.Binder);

            WriteData();

            XmlWriter.WriteEndRoot();

            XmlWriter.Close();

            return header;
        }

        private void InitializeInstance()
        {
        }

        private void TerminateInstance()
        {
        }


        // Data
        private void WriteData()
        {
            XmlWriter.WriteStartElement("Data");

            WriteProjects();

            XmlWriter.WriteEndElement();
        }

        // Projects
        private void WriteProjects()
        {
            XmlWriter.WriteStartElement("Projects");

            // Count is read once. After item i the progress is GetProgress(0, count, i + 1), so
            // with three projects the calls pass 1, 2 and 3 of 3.
            int count = Document.Projects.Count;

            for (int i = 0; i < count; i++) {
                WriteProject(Document.Projects[i]);
                UpdateProgress(GetProgress(0, count, i + 1));
            }

            XmlWriter.WriteEndElement();
        }

        private void WriteProject(IcProject project)
        {
            string path = ToRelativePath(project.DocumentPath);

            XmlWriter.WriteElement("Project", "path", path);
        }

        /// <summary>
        /// Paths are made relative to the directory holding the binder file, taken from base.Path
        /// rather than from any project.
        /// </summary>
        private string ToRelativePath(string path)
        {
            string rootPath = CgFileUtil.GetDirectory(base.Path);
            return CgFileUtil.ToRelativePath(rootPath, path);
        }

        #endregion

        #endregion
    }
}
