/*
 * Tree node for one binder document in the binder palette. The node owns the document it is given
 * and keeps its own copy of the document's path, from which it derives the directory, file name,
 * base name, text and tooltip. Only the private DocumentPath setter writes a new path into the
 * live document's Path and Key and refreshes the node, and both renaming and a successful save go
 * through it. Every Can… property follows IsValid, which checks whether the document is still
 * alive. Disposing the node disposes the document.
 */
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes
{
    public class CcBinderNode : ApBinderPaletteNode, IcBinderNode
    {
        #region 定数

        /// <summary>
        /// Used for the node text when not renaming; while renaming, the text is the bare base
        /// name.
        /// </summary>
        private const string _FORMAT_TEXT = "バインダ '{0}'";
        /// <summary>
        /// The same image is used whether or not the node is valid.
        /// </summary>
        private const int _IMAGE_INDEX = 0;

        #endregion

        #region 変数

        /// <summary>
        /// Owned by this node and disposed in DisposeDocument.
        /// </summary>
        private Applications.Documents.BinderDocuments.IcBinderDocument _document;
        private string _documentPath;

        #endregion

        #region 構築／消滅

        public CcBinderNode(Applications.Documents.BinderDocuments.IcBinderDocument document)
        {
            // インスタンスを初期化
            this.InitializeInstance(document);
        }

        ~CcBinderNode()
        {
            this.Dispose(false); // 間接解放
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                // インスタンスを終了
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// CanAdd, CanRemove, CanRename, CanSave and CanSaveAs all reduce to this check.
        /// </summary>
        public override bool IsValid
        {
            get { return CgInstanceUtil.IsAlived(this.Document); }
        }

        public override bool CanAdd
        {
            get { return this.IsValid; }
        }

        public override bool CanRemove
        {
            get { return this.IsValid; }
        }

        public override bool CanRename
        {
            get { return this.IsValid; }
        }

        public override bool HasDocument
        {
            get { return true; }
        }

        /// <summary>
        /// HasDocument is always true, so this is the same as IsValid.
        /// </summary>
        public override bool CanSave
        {
            get { return this.HasDocument && this.IsValid; }
        }

        public override bool CanSaveAs
        {
            get { return this.HasDocument && this.IsValid; }
        }

        public override EcDocumentId DocumentId
        {
            get { return EcDocumentId.Binder; }
        }

        // ドキュメントディレクトリを取得
        public override string DocumentDirectory
        {
            // Derived from the node's cached path, not from Document.Path.
            get { return CgFileUtil.GetDirectory(this.DocumentPath); }
        }

        // ドキュメントファイル名を取得
        public override string DocumentFileName
        {
            get { return CgFileUtil.GetFileName(this.DocumentPath); }
        }

        //  ドキュメント名を取得
        public override string DocumentBaseName
        {
            get { return CgFileUtil.GetBaseName(this.DocumentPath); }
        }

        // プロジェクト集合を取得
        public Applications.Documents.BinderDocuments.IcProjectCollection Projects
        {
            get { return this.Document.Projects; }
        }

        // プロジェクトノード集合を取得
        public List<IcProjectNode> ProjectNodes
        {
            // Builds a new list on each call from direct child nodes only, in tree order. It skips
            // children that are not IcProjectNode and those that are no longer alive.
            get
            {
                List<IcProjectNode> nodes = new List<IcProjectNode>();

                foreach (TreeNode node in this.Nodes)
                {
                    IcProjectNode projectNode = node as IcProjectNode;
                    if (CgInstanceUtil.IsAlived(projectNode))
                    {
                        nodes.Add(projectNode);
                    }
                }

                return nodes;
            }
        }
             
        /// <summary>
        /// The value must not be null, because document.Path is read straight away. When the path
        /// differs, it is copied into DocumentPath.
        /// </summary>
        private Applications.Documents.BinderDocuments.IcBinderDocument Document
        {
            get { return _document; }
            set
            {
                Applications.Documents.BinderDocuments.IcBinderDocument document = value;

                // ドキュメントを修正
                _document = document;

                // ドキュメントパスが異なる場合

                if (!CgFileUtil.IsPathEquals(document.Path, this.DocumentPath))
                {
                    // Goes through the DocumentPath setter; because the new value equals
                    // Document.Path there, nothing is written back to the document.
                    this.DocumentPath = document.Path; // ドキュメントパスを設定
                }
            }
        }

        /// <summary>
        /// Does nothing when IsPathEquals finds the paths equal. Otherwise it caches the new path,
        /// copies it into the document when the document is alive and has a different path, and
        /// calls RefreshNode.
        /// </summary>
        private string DocumentPath
        {
            get { return _documentPath; }
            set
            {
                string documentPath = value;

                // ドキュメントパスが異なる場合
                if (!CgFileUtil.IsPathEquals(documentPath, _documentPath))
                {
                    // ドキュメントパスを置換
                    _documentPath = documentPath;

                    // ドキュメントが有効で、かつドキュメントパスが異なる場合
                    if (this.IsValid && !CgFileUtil.IsPathEquals(documentPath, this.Document.Path))
                    {
                        // ドキュメントパス、ドキュメントキーを置換
                        this.Document.Path = documentPath;
                        // The key is set to the same path string, so the document's key follows
                        // its location.
                        this.Document.Key  = documentPath;
                    }

                    // ノードを修正
                    this.RefreshNode();                   
                }
            }
        }

        #endregion

        #region メソッド

        // ノードを削除
        public override void  RemoveNode()
        {
            // 子ノードを削除
            this.RemoveChildNodes();

            // ツリービューノード集合からノードを削除
            this.TreeView.Nodes.Remove(this);
        }

        // 名前をチェック
        public override string ValidateName(string name)
        {
            // 名前が空の場合

            if (CgStringUtil.IsNE(name))
            {
                // A returned string rejects the name with that message, and null accepts it. The
                // checks run in order: empty, invalid characters, leading dot, trailing dot,
                // existing folder. The first one that fails is the one reported.
                return "名前を入力して下さい。";
            }

            // 名前が有効でない場合

            if (!CgFileUtil.IsValidName(name))
            {
                string message = "入力された名前に以下の無効な文字が含まれています。\r\n他の名前を入力して下さい。\r\n\r\n{0}";
                return string.Format(message, CgFileUtil.InvalidPathString);
            }
            
            // 名前の先頭文字が有効でない場合

            if (name.StartsWith("."))
            {
                string message = "入力された以下の名前は . から開始されています。\r\n. から開始された名前には変更できません。\r\n他の名前を入力して下さい。\r\n\r\n{0}";
                return string.Format(message, name);
            }

            // 名前の終端文字が有効でない場合

            if (name.EndsWith("."))
            {
                string message = "入力された以下の名前は . で終了しています。\r\n. で終了する名前には変更できません。\r\n他の名前を入力して下さい。\r\n\r\n{0}";
                return string.Format(message, name);
            }

            // バインダのフォルダ名を求める

            string extension = "binder";
            // Example: the name "Plan" gives "Plan.binder", joined to DocumentDirectory; the name
            // is rejected when that path already exists.
            string binderDirName = string.Format("{0}.{1}", name, extension);
            string filepath = CgFileUtil.JoinPath(this.DocumentDirectory, binderDirName);

            // 既に存在する場合

            if (CgFileUtil.IsExists(filepath))
            {
                string message = "入力された以下の名前は既に存在します。\r\n他の名前を入力して下さい。\r\n\r\n{0}";  
                return string.Format(message, binderDirName);
            }

            return null; // OK
        }

        // 名前を変更
        public override void RenameNode(string oldName, string newName)
        {
            // 古いフォルダパス、新しいフォルダパスを求める

            string extension     = "binder";
            // Example: renaming "A" to "B" deletes DocumentDirectory/A.binder, then sets
            // DocumentPath to DocumentDirectory/B.binder. That updates the document's Path and Key
            // and refreshes the node.
            string oldFolderName = string.Format("{0}.{1}", oldName, extension);
            string newFolderName = string.Format("{0}.{1}", newName, extension);

            string oldDocumentPath = CgFileUtil.JoinPath(this.DocumentDirectory, oldFolderName);
            string newDocumentPath = CgFileUtil.JoinPath(this.DocumentDirectory, newFolderName);

            // 古いフォルダを削除
            CgFileUtil.Delete(oldDocumentPath);

            // ドキュメントパスを変更
            DocumentPath = newDocumentPath;
        }

        // ドキュメントパスが等しいかどうか
        public override bool IsDocumentPathEquals(string path)
        {
            // Compares against the cached path, not the document's own Path.
            return CgFileUtil.IsPathEquals(path, this.DocumentPath);
        }

        // ドキュメントを保存
        public override bool SaveDocument(PathValidationHandler handler, bool isOverwrite)
        {
            // バインダディレクトリに保存

            string directory         = this.DocumentDirectory;
            PathValidationHandler pathValidationHandler = handler;
            bool allowOverwrite      = isOverwrite;
            bool overrideWriteProtect = false;

            IgDocumentRequest request = null;
            
            // When overwriting, the request is built without the validation handler; otherwise the
            // handler is passed to the manager. The write-protect override is always false.
            if (isOverwrite)
            {
                request = new CgDocumentRequest(directory, allowOverwrite, overrideWriteProtect);
            }
            else
            {
                request = new CgDocumentRequest(directory, pathValidationHandler, allowOverwrite, overrideWriteProtect);
            }
            
            IgDocumentManager manager = CgDocumentManager.Global;

            // A successful save may change the document's Path, which is synced below.
            EgDocumentResult result = manager.Save(this.Document, request);

            // 保存される場合

            if (result == EgDocumentResult.Succeeded)
            {
                // The new value already equals Document.Path, so this only updates the cache and
                // refreshes the node.
                this.DocumentPath = this.Document.Path;                
            }

            // True only for Succeeded; any other result leaves the cached path unchanged.
            return result == EgDocumentResult.Succeeded;
        }

        #endregion

        #region 実装

        // 画像インデックスを設定
        protected override void SetImageIndex(bool isValid)
        {
            // isValid is ignored; both indexes are always the same constant.
            this.ImageIndex         = _IMAGE_INDEX;
            this.SelectedImageIndex = _IMAGE_INDEX;
        }

        // テキストを設定
        protected override void SetText()
        {
            string text = null;

            if (this.IsRenaming)
            {
                text = this.DocumentBaseName;
            }
            else
            {
                text = string.Format(_FORMAT_TEXT, this.DocumentBaseName);   
            }

            this.Text = text;
        }

        // ツールヒントテキストを設定
        protected override void SetToolTipText()
        {
            this.ToolTipText = this.DocumentPath;
        }

        // インスタンスを初期化

        private void InitializeInstance(Applications.Documents.BinderDocuments.IcBinderDocument document)
        {
            // _documentPath starts as "", so assigning Document finds a different path and goes
            // through the DocumentPath setter, which calls RefreshNode.
            _document           = null;
            _documentPath       = "";
            this.Document       = document;
        }

        // インスタンスを消滅
        private void TerminateInstance()
        {
            // Disposes the owned document first, then clears the cached path.
            this.DisposeDocument();
            _documentPath       = null;
        }

        // ドキュメントを消滅

        private void DisposeDocument()
        {
            // Dispose is called only on a document that is still alive, but the field is cleared
            // in every case.
            if (CgInstanceUtil.IsAlived(_document))
            {
                _document.Dispose();
            }
            _document = null;
        }

        #endregion
    }
}
