/*
 * Provides the shared behavior of binder palette tree nodes that stand for a single document file.
 * The node text is the file name, the tool tip is the full path, and the node counts as valid when
 * the file exists on disk. Renaming, moving and removing keep the file, the node and the project's
 * item list in step by calling ProjectNode.Items with the document path and the parent container's
 * index path. Setting DocumentPath refreshes the node and, while a document is open, passes the
 * new path to the file item form, which subclasses supply by overriding FileItemForm and
 * ShowFileItemForm.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes
{
    /// <summary>
    /// 項目ファイルノードの抽象クラスです。
    /// </summary>
    public abstract class ApFileItemNode : ApBinderPaletteNode, IcFileItemNode
    {
        #region 定数
        /// <summary>
        /// Placeholder 0 is the copy number, counting from 1, and placeholder 1 is the current file
        /// name; DuplicateDocumentPath fills both.
        /// </summary>
        private const string _FORMAT_DUPLICATE_DOCUMENT_PATH = "複製 ({0}) ～ {1}";
        #endregion
        #region フィールド
        //--------------------------------------------
        // プロパティストレージ
        //--------------------------------------------
        private string _documentPath;                   // ドキュメントパス
        /// <summary>
        /// Both indexes start at -1, which SetImageIndex treats as no image and leaves the tree
        /// image unchanged.
        /// </summary>
        private int _validImageIndex;                   // 有効イメージインデックス
        private int _invalidImageIndex;                 // 無効イメージインデックス
        #endregion
        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected ApFileItemNode(string documentPath)
        {
            // This runs before any subclass constructor body, so overrides reached from here
            // through the DocumentPath setter, such as HasDocument, see subclass fields still at
            // their defaults.
            InitializeInstance(documentPath);
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ApFileItemNode()
        {
            // The finalizer passes false, so TerminateInstance does not run from here.
            Dispose(false);
        }

        /// <summary>
        /// 保持インスタンスを破棄します。
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing) {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// 有効かどうかを示す値を取得します。
        /// </summary>
        public override bool IsValid
        {
            get
            {
                // Validity is checked against the disk on every read, so it can change without any
                // call on this node.
                return CgFileUtil.IsExists(this.DocumentPath);
            }
        }
        /// <summary>
        /// 削除できるかどうかを示す値を取得します。
        /// </summary>
        public override bool CanRemove
        {
            get
            {
                // Removing, deleting, dragging and renaming all use this same rule: the parent
                // container and the project must both be valid. The node's own file need not
                // exist, so a missing file can still be removed or renamed.
                var parentNode = this.ParentItemContainerNode;
                return parentNode.IsValid
                    && parentNode.ProjectNode.IsValid;
            }
        }
        /// <summary>
        /// 複製できるかどうかを示す値を取得します。
        /// </summary>
        public override bool CanDuplicate
        {
            get
            {
                // Unlike the other permission checks, duplication also needs the node's own file
                // to exist, and the checks stop at the first failure.
                if (this.IsValid) {
                    var parentNode = this.ParentItemContainerNode;
                    if (parentNode.IsValid) {
                        return parentNode.ProjectNode.IsValid;
                    }
                }

                return false;
            }   // get
        }
        /// <summary>
        /// 削除できるかどうかを示す値を取得します。
        /// </summary>
        public override bool CanDelete
        {
            get
            {
                var parentNode = this.ParentItemContainerNode;
                return parentNode.IsValid
                    && parentNode.ProjectNode.IsValid;
            }
        }
        /// <summary>
        /// ドラッグできるかどうかを示す値を取得します。
        /// </summary>
        public override bool CanDrag
        {
            get
            {
                var parentNode = this.ParentItemContainerNode;
                return parentNode.IsValid
                    && parentNode.ProjectNode.IsValid;
            }
        }
        /// <summary>
        /// 名前を変更できるかどうかを示す値を取得します。
        /// </summary>
        public override bool CanRename
        {
            get
            {
                var parentNode = this.ParentItemContainerNode;
                return parentNode.IsValid
                    && parentNode.ProjectNode.IsValid;
            }
        }
        /// <summary>
        /// ドキュメントディレクトリを取得します。
        /// </summary>
        public override string DocumentDirectory
        {
            get
            {
                // Directory, file name and base name are all derived from DocumentPath on each
                // read, so they follow a rename without separate storage.
                return CgFileUtil.GetDirectory(this.DocumentPath);
            }
        }
        /// <summary>
        /// ドキュメントファイル名を取得します。
        /// </summary>
        public override string DocumentFileName
        {
            get
            {
                return CgFileUtil.GetFileName(this.DocumentPath);
            }
        }
        /// <summary>
        /// ドキュメントベース名を取得します。
        /// </summary>
        public override string DocumentBaseName
        {
            get
            {
                return CgFileUtil.GetBaseName(this.DocumentPath);
            }
        }
        /// <summary>
        /// 複製ドキュメントパスを取得します。
        /// </summary>
        public override string DuplicateDocumentPath
        {
            get
            {
                // 未使用の複製ドキュメントパスを取得します。
                int copyNumber = 0;
                string path = null;
                do {
                    copyNumber++;

                    // 複製ドキュメント名
                    string copyName
                        = string.Format(
                            _FORMAT_DUPLICATE_DOCUMENT_PATH
                            , copyNumber
                            , this.DocumentFileName
                            );

                    // ディレクトリ + 複製ドキュメント名 = 複製ドキュメントパス
                    path = CgFileUtil.JoinPath(this.DocumentDirectory, copyName);
                } while (CgFileUtil.IsExists(path));

                return path;
            }
        }
        /// <summary>
        /// 親項目コンテナノードを取得します。
        /// </summary>
        public IcItemContainerNode ParentItemContainerNode
        {
            get
            {
                // Returns null when the parent is not an item container node; members of this
                // class read IsValid, ProjectNode or IndexPath from the result directly.
                var node = this.ParentNode as IcItemContainerNode;
                return node;
            }
        }
        /// <summary>
        /// ドキュメントパスを取得または設定します。
        /// </summary>
        public string DocumentPath
        {
            get
            {
                return _documentPath;
            }
            set
            {
                string path = value;
                // Paths are compared with CgFileUtil.IsPathEquals, so assigning a path it treats
                // as equal changes nothing and skips both the refresh and the form update.
                if (!CgFileUtil.IsPathEquals(path, _documentPath)) {
                    _documentPath = path;
                    this.RefreshNode();

                    // The open form is told the new path only while a document is loaded;
                    // otherwise only the node itself changes.
                    if (this.HasDocument) {
                        this.FileItemForm.DocumentPath = _documentPath;
                    }
                }
            }   // set
        }
        /// <summary>
        /// ファイル項目フォームが表示されているかどうかを示す値を取得します。
        /// </summary>
        public virtual bool IsFileItemFormShowed
        {
            get { return false; }
        }
        /// <summary>
        /// ファイル項目フォームを取得または設定します。
        /// </summary>
        protected virtual IcFileItemMdiChildForm FileItemForm
        {
            get
            {
                // "FileItemForm"
                string propertyName = "FileItemForm";
                // Subclasses that hold a form must override both accessors; this base version ends
                // in the exception built by ThrowMustOverride.
                throw CgDebugUtil.ThrowMustOverride(this, propertyName);
            }
            set
            {
                // "FileItemForm"
                string propertyName = "FileItemForm";
                throw CgDebugUtil.ThrowMustOverride(this, propertyName);
            }   // set
        }
        /// <summary>
        /// 有効イメージインデックスを取得または設定します。
        /// </summary>
        protected int ValidImageIndex
        {
            get { return _validImageIndex; }
            set
            {
                int index = value;
                if (index != _validImageIndex) {
                    _validImageIndex = index;
                    // Image updates pass IsValid, so a node whose file is missing switches to the
                    // invalid index as soon as either index changes.
                    this.SetImageIndex(this.IsValid);
                }
            }   // set
        }
        /// <summary>
        /// 無効イメージインデックスを取得または設定します。
        /// </summary>
        protected int InvalidImageIndex
        {
            get { return _invalidImageIndex; }
            set
            {
                int index = value;
                if (index != _invalidImageIndex) {
                    _invalidImageIndex = index;
                    this.SetImageIndex(this.IsValid);
                }
            }   // set
        }
        #endregion
        #region メソッド
        /// <summary>
        /// ノードを削除します。
        /// </summary>
        public override void RemoveNode()
        {
            // Child nodes go first, then the project item, then this node. The container's index
            // path is read while the node is still attached, because a tree node removed from its
            // collection has no Parent.
            this.RemoveChildNodes();

            // 項目を削除する。
            string indexPath = this.ParentItemContainerNode.IndexPath;
            var item = this.ProjectNode.Items.Remove(indexPath, this.DocumentPath);
            // Only a live item returned by Remove is disposed.
            if (CgInstanceUtil.IsAlived(item)) {
                item.Dispose();
            }

            // 親項目コンテナノードからノードを削除する。
            this.Parent.Nodes.Remove(this);
        }
        /// <summary>
        /// このノードを新しい親ノードに移動できるかどうかを示す値を取得します。
        /// </summary>
        /// <param name="node">新しい親ノード</param>
        public override bool CanMove(IcBinderPaletteNode node)
        {
            // The checks run in this order: the target is not this node, it is an item container,
            // the project is valid, the target is in the same project, the current parent is
            // alive, and the target is not the current parent. For example, dropping a node onto
            // the container it already sits in fails at the last check.
            if (this.Equals(node)) {
                return false;
            }

            if (!(node is IcItemContainerNode)) {
                return false;
            }

            if (!this.ProjectNode.IsValid) {
                return false;
            }

            if (!this.ProjectNode.Equals(node.ProjectNode)) {
                return false;
            }

            if (!CgInstanceUtil.IsAlived(this.ParentNode)) {
                return false;
            }

            return !this.ParentNode.Equals(node);
        }
        /// <summary>
        /// ノードを新しい親ノードに移動します。
        /// </summary>
        public override void MoveNode(IcBinderPaletteNode node)
        {
            // The index path is read only after base.MoveNode has run, so the project items are
            // re-pointed to the container the node is under after that call.
            base.MoveNode(node);

            string documentPath = this.DocumentPath;
            string indexPath = this.ParentItemContainerNode.IndexPath;

            this.ProjectNode.Items.ReplaceIndexPaths(documentPath, indexPath);
        }
        /// <summary>
        /// 指定された名前を検査します。
        /// </summary>
        /// <param name="name">名前</param>
        public override string ValidateName(string name)
        {
            // Returns null for a valid name and otherwise the message to show. The checks run in
            // order and the first failure wins; for example, if "plan." passes IsValidName, it
            // stops at the trailing-dot check.
            const string FORMAT_NG = "入力された名前に以下の無効な文字が含まれています。\r\n他の名前を入力して下さい。\r\n\r\n{0}";

            if (CgStringUtil.IsNE(name)) {
                return "名前を入力して下さい。";
            }

            if (!CgFileUtil.IsValidName(name)) {
                return string.Format(FORMAT_NG, CgFileUtil.InvalidPathString);
            }

            const string FORMAT_NG_PERIOD_HEAD = "入力された以下の名前は . から開始されています。\r\n. から開始された名前には変更できません。\r\n他の名前を入力して下さい。\r\n\r\n{0}";
            if (name.StartsWith(".")) {
                return string.Format(FORMAT_NG_PERIOD_HEAD, name);
            }

            const string FORMAT_NG_PERIOD_TAIL = "入力された以下の名前は . で終了しています。\r\n. で終了する名前には変更できません。\r\n他の名前を入力して下さい。\r\n\r\n{0}";
            if (name.EndsWith(".")) {
                return string.Format(FORMAT_NG_PERIOD_TAIL, name);
            }

            // Existence is tested only in this node's own directory, so the same name in another
            // folder is accepted.
            string path = CgFileUtil.JoinPath(this.DocumentDirectory, name);
            if (CgFileUtil.IsExists(path)) {
                const string FORMAT_ALREADY_EXISTS = "入力された以下の名前は既に存在します。\r\n他の名前を入力して下さい。\r\n\r\n{0}";
                return string.Format(FORMAT_ALREADY_EXISTS, name);
            }

            // 有効。
            return null;
        }
        /// <summary>
        /// ノード名を変更します。
        /// </summary>
        public override void RenameNode(string oldName, string newName)
        {
            // Both names are resolved in the current document directory, and the file is moved
            // only if it exists. A failed move shows an error and returns before DocumentPath and
            // the project items are touched. When the source file is missing, the node and the
            // items are still re-pointed to the new path.
            string srcPath = CgFileUtil.JoinPath(this.DocumentDirectory, oldName);
            string destPath = CgFileUtil.JoinPath(this.DocumentDirectory, newName);

            //-------------------------------------------
            // ファイル名を変更する。
            //-------------------------------------------
            if (CgFileUtil.IsExists(srcPath)) {
                // ファイル名を変更できない。
                if (!CgFileUtil.Move(srcPath, destPath)) {
                    string format = "以下のファイル名を変更できませんでした。\r\n\r\n{0}";
                    this.ShowError(format, srcPath);
                    return;
                } // if
            } // if

            //-------------------------------------------
            // ドキュメントパスを変更する。
            //-------------------------------------------
            this.DocumentPath = destPath;

            //-------------------------------------------
            // 項目パスを置換する。
            //-------------------------------------------
            this.ProjectNode.Items.ReplaceDocumentPaths(srcPath, destPath);
        }
        /// <summary>
        /// 指定されたドキュメントパスが同じかどうかを示す値を取得します。
        /// </summary>
        /// <param name="path">ドキュメントパス</param>
        public override bool IsDocumentPathEquals(string path)
        {
            return CgFileUtil.IsPathEquals(path, this.DocumentPath);
        }

        /// <summary>
        /// ファイル項目フォームのウィンドウを表示します。
        /// </summary>
        public virtual void ShowFileItemForm()
        {
            // "ShowFileItemForm()"
            string methodName = "ShowFileItemForm()";
            throw CgDebugUtil.ThrowMustOverride(this, methodName);
        }
        /// <summary>
        /// イメージインデックスを設定します。
        /// </summary>
        protected override void SetImageIndex(bool isValid)
        {
            // The valid index is used only when the caller passes true and the file exists, and a
            // negative chosen index leaves both image indexes unchanged. For example, passing true
            // for a deleted file picks InvalidImageIndex.
            int index
                = (isValid && (this.IsValid))
                ? this.ValidImageIndex : this.InvalidImageIndex;
            if (index >= 0) {
                this.ImageIndex = index;
                this.SelectedImageIndex = index;
            }
        }
        /// <summary>
        /// 表示テキストを設定します。
        /// </summary>
        protected override void SetText()
        {
            // The node text shows only the file name, while the tool tip below shows the full
            // path.
            this.Text = this.DocumentFileName;
        }
        /// <summary>
        /// ツールチップテキストを設定します。
        /// </summary>
        protected override void SetToolTipText()
        {
            this.ToolTipText = this.DocumentPath;
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance(string documentPath)
        {
            // The fields are set before DocumentPath, so the setter compares against an empty path
            // and, for a non-empty path, runs the refresh. The image indexes stay at -1, so no
            // image is applied until a subclass sets them.
            _documentPath = "";
            _validImageIndex = -1;
            _invalidImageIndex = -1;
            this.DocumentPath = documentPath;
        }
        /// <summary>
        /// インスタンスを終期化します。
        /// </summary>
        private void TerminateInstance()
        {
            _documentPath = null;
        }
        #endregion
    }
}
