/*
 * Represents one project of a binder as a tree node that tracks the project file's path and, when
 * it can be loaded, the project document. A node built from a path loads the document if the file
 * exists. Without a document it still shows the path but counts as invalid. The Document and
 * DocumentPath setters keep the node's path, the document's Path and Key, and the node display in
 * step. Rename and save-as also replace the entry in the binder's project list. Removing, renaming
 * and save-as depend on the parent binder node being valid, while a plain save needs only this
 * node's document.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;
using ZENRIVAN.Solution.Common.Framework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes
{
    /// <summary>
    /// プロジェクトのノードを管理するためのクラスです。
    /// このクラスは継承できます。
    /// </summary>
    public class CcProjectNode : ApItemContainerNode, IcProjectNode
    {
        #region CcProjectNode の定数

        /// <summary>
        /// Display text used outside renaming; {0} is the project file's base name.
        /// </summary>
        private const string _FORMAT_TEXT = "プロジェクト '{0}'";
        /// <summary>
        /// Image list indexes for a loaded project and for one that is missing or not loaded.
        /// </summary>
        private const int _IMAGE_INDEX_VALID = 1;
        private const int _IMAGE_INDEX_INVALID = 2;
        
        #endregion

        #region CcProjectNode のフィールド

        /// <summary>
        /// Kept even when no document is loaded, so an unloaded project still has a path to show
        /// and to remove from the binder by.
        /// </summary>
        private string _documentPath;
        private IcProjectDocument _document;

        #endregion

        #region CcProjectNode のコンストラクタ

        public CcProjectNode(IcProjectDocument document)
        {
            InitializeInstance(document, document.Path);
        }

        public CcProjectNode(string documentPath)
        {
            InitializeInstance(null, documentPath);
        }

        #endregion

        #region CcProjectNode のデストラクタ

        ~CcProjectNode()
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

        #region CcProjectNode のプロパティ

        /// <summary>
        /// A node is valid only while it holds a live project document.
        /// </summary>
        public override bool IsValid
        {
            get { return CgInstanceUtil.IsAlived(Document); }
        }

        public override bool CanRemove
        {
            get { return BinderNode.IsValid; }
        }

        public override bool CanRename
        {
            get { return BinderNode.IsValid; }
        }

        public override bool HasDocument
        {
            get { return true; }
        }

        /// <summary>
        /// A plain save needs only a loaded document. Save-as also needs a valid binder node,
        /// because the binder's list is updated with the new path.
        /// </summary>
        public override bool CanSave
        {
            get { return HasDocument && IsValid; }
        }

        public override bool CanSaveAs
        {
            get { return BinderNode.IsValid && HasDocument && IsValid; }
        }

        public override EcDocumentId DocumentId
        {
            get { return EcDocumentId.Project; }
        }

        public override string DocumentDirectory
        {
            get { return CgFileUtil.GetDirectory(DocumentPath); }
        }

        public override string DocumentFileName
        {
            get { return CgFileUtil.GetFileName(DocumentPath); }
        }

        public override string DocumentBaseName
        {
            get { return CgFileUtil.GetBaseName(DocumentPath); }
        }

        /// <summary>
        /// The private setter stores the document and copies its path into DocumentPath when they
        /// differ. The document's Path already matches by then, so the DocumentPath setter does not
        /// write back into it.
        /// </summary>
        public IcProjectDocument Document
        {
            get { return _document; }
            private set {
                IcProjectDocument document = value;
                _document = document;

                if (!CgFileUtil.IsPathEquals(document.Path, DocumentPath)) {
                    DocumentPath = document.Path;
                }
            }
        }

        /// <summary>
        /// Setting a path equal to the current one does nothing. Otherwise the path is stored and
        /// copied into a loaded document's Path and Key when they differ, and the node is redrawn.
        /// </summary>
        public string DocumentPath
        {
            get { return _documentPath; }
            private set {
                string documentPath = value;

                if (CgFileUtil.IsPathEquals(documentPath, _documentPath)) {
                    return;
                }

                _documentPath = documentPath;

                if (IsValid && !CgFileUtil.IsPathEquals(documentPath, Document.Path)) {
                    Document.Path = documentPath;
                    Document.Key = documentPath;
                }

                RefreshNode();
            }
        }

        public IcItemCollection Items
        {
            get { return Document.Items; }
        }

        #endregion

        #region CcProjectNode のメソッド

		#region インターフェースメソッド

		/// <summary>
		/// Child nodes are removed first. The project is then taken out of the binder's list by
		/// path and disposed if a live one came back, and finally the node leaves its parent.
		/// </summary>
		public override void RemoveNode()
		{
			RemoveChildNodes();

			IcProject project = BinderNode.Projects.Remove(DocumentPath);

			if (CgInstanceUtil.IsAlived(project)) {
                project.Dispose();
            }

			Parent.Nodes.Remove(this);
		}

        /// <summary>
        /// Returns the message for the first failed check, or null when the name can be used. For
        /// the name abc, the last check looks for abc.project in this project's directory, so a
        /// name already used by a file there is refused.
        /// </summary>
        public override string ValidateName(string name)
        {
            if (CgStringUtil.IsNE(name)) {
                return "名前を入力して下さい。";
            }

            if (!CgFileUtil.IsValidName(name)) {
                string format = "入力された名前に以下の無効な文字が含まれています。\r\n他の名前を入力して下さい。\r\n\r\n{0}";
                return string.Format(format, CgFileUtil.InvalidPathString);
            }

            if (name.StartsWith(".")) {
                string format = "入力された以下の名前は . から開始されています。\r\n. から開始された名前には変更できません。\r\n他の名前を入力して下さい。\r\n\r\n{0}";
                return string.Format(format, name);
            }

            if (name.EndsWith(".")) {
                string format = "入力された以下の名前は . で終了しています。\r\n. で終了する名前には変更できません。\r\n他の名前を入力して下さい。\r\n\r\n{0}";
                return string.Format(format, name);
            }

            string extension = "project";
            string text = string.Format("{0}.{1}", name, extension);

            string path = CgFileUtil.JoinPath(DocumentDirectory, text);

            if (CgFileUtil.IsExists(path)) {
                return string.Format("入力された以下の名前は既に存在します。\r\n他の名前を入力して下さい。\r\n\r\n{0}", text);
            }

            return null;
        }

        /// <summary>
        /// Moves the old file to the new name and moves the path; the next save writes the
        /// document there.
        /// </summary>
        public override void RenameNode(string oldName, string newName)
        {
            // Both names get the project extension and stay in the current directory; renaming abc
            // to xyz moves abc.project to xyz.project beside it.
            string extension = "project";
            string oldDocumentName = string.Format("{0}.{1}", oldName, extension);
            string newDocumentName = string.Format("{0}.{1}", newName, extension);

            string oldDocumentPath = CgFileUtil.JoinPath(DocumentDirectory, oldDocumentName);
            string newDocumentPath = CgFileUtil.JoinPath(DocumentDirectory, newDocumentName);

            // The old file is moved before the path changes; the binder then swaps the old entry
            // for the new path so the list stays in step.
            CgFileUtil.Move(oldDocumentPath, newDocumentPath);
            DocumentPath = newDocumentPath;

            BinderNode.Projects.Replace(oldDocumentPath, newDocumentPath);
        }

        public override bool IsDocumentPathEquals(string path)
        {
            return CgFileUtil.IsPathEquals(path, DocumentPath);
        }

        /// <summary>
        /// An overwrite request carries only the directory, while a save-as request also carries
        /// the path validation handler; both run in the foreground. After a successful save, a
        /// changed Document.Path means the file went elsewhere, so the node and the binder list
        /// move to the new path. The method returns true only on Succeeded.
        /// </summary>
        public override bool SaveDocument(PathValidationHandler handler, bool isOverwrite)
        {
            string documentDirectory = DocumentDirectory;
            PathValidationHandler handler2 = handler;
            bool isOverWrite = isOverwrite;
            bool bIsBackground = false;
            IgDocumentRequest request = null;
            if (isOverwrite) {
                request = new CgDocumentRequest(documentDirectory, isOverWrite, bIsBackground);
            }
            else {
                request = new CgDocumentRequest(documentDirectory, handler2, isOverWrite, bIsBackground);
            }
            IgDocumentManager documentManager = CgDocumentManager.Global;

            EgDocumentResult result = documentManager.Save(Document, request);

            if (result == EgDocumentResult.Succeeded) {
                string oldPath = DocumentPath;
                string newPath = Document.Path;

                if (!CgFileUtil.IsPathEquals(newPath, oldPath)) {
                    DocumentPath = newPath;
                    BinderNode.Projects.Replace(oldPath, newPath);
                }
            }

            return result == EgDocumentResult.Succeeded;
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// The valid image needs both the caller's flag and the node's own validity; if either is
        /// false, the invalid image is shown.
        /// </summary>
        protected override void SetImageIndex(bool isValid)
        {
            int imageIndex = (isValid && IsValid) ? _IMAGE_INDEX_VALID : _IMAGE_INDEX_INVALID;

            ImageIndex = imageIndex;
            SelectedImageIndex = imageIndex;
        }

        /// <summary>
        /// While renaming, the edit box shows only the bare base name; otherwise the name is
        /// wrapped in the display format.
        /// </summary>
        protected override void SetText()
        {
            string text = null;

            if (IsRenaming) {
                text = DocumentBaseName;
            }
            else {
                text = string.Format(_FORMAT_TEXT, DocumentBaseName);
            }

            Text = text;
        }

        protected override void SetToolTipText()
        {
            ToolTipText = DocumentPath;
        }

        /// <summary>
        /// Fields are reset before any setter runs, and a live document passed in is used as is.
        /// Otherwise the file is loaded if it exists. A missing file shows an error, while a failed
        /// load shows nothing here. In both cases only the path is kept and the node stays invalid.
        /// </summary>
        private void InitializeInstance(IcProjectDocument document, string documentPath)
        {
            _documentPath = "";
            _document = null;

            if (CgInstanceUtil.IsAlived(document)) {
                Document = document;
                return;
            }

            IcProjectDocument loadDocument = null;
            bool isExists = CgFileUtil.IsExists(documentPath);

            if (isExists) {
                loadDocument = LoadDocument(documentPath);
            }

            if (isExists && CgInstanceUtil.IsAlived(loadDocument)) {
                Document = loadDocument;
                return;
            }

            if (!isExists) {
                string message = "以下のプロジェクトファイルが存在しません。\r\n\r\n{0}";
                ShowError(message, documentPath);
            }

            DocumentPath = documentPath;
        }

        /// <summary>
        /// Clears the path, then disposes the document this node owns.
        /// </summary>
        private void TerminateInstance()
        {
            _documentPath = null;

            DisposeDocument();
        }

        private void DisposeDocument()
        {
            if (CgInstanceUtil.IsAlived(_document)) {
                _document.Dispose();
            }

            _document = null;
        }

        /// <summary>
        /// Loads through the base helper as a CcProjectDocument; the result is null if the loaded
        /// object is not an IcProjectDocument.
        /// </summary>
        private IcProjectDocument LoadDocument(string documentPath)
        {
            IgDocument document = null;
            Type type = typeof(CcProjectDocument);

            LoadDocument(out document, type, documentPath, false);

            return document as IcProjectDocument;
        }

        #endregion

        #endregion
    }
}
