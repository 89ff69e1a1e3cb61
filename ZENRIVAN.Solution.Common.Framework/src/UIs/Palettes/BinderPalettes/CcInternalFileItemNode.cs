/*
 * A binder palette node for a document that opens inside the application. It keeps the document
 * ID, uses it to look up the document and form types, and owns the single MDI child form that
 * shows the document. ShowFileItemForm loads the file, shows a form through the global form
 * manager and links that form back to this node. SaveDocument saves through the form and moves the
 * node and project items to the path the document ends up with. The form is closed and disposed
 * when it is replaced and when the node is disposed.
 */
using System;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes
{
    /// <summary>
    /// 内部ファイル項目ノードクラスです。
    /// </summary>
    public class CcInternalFileItemNode : ApFileItemNode, IcInternalFileItemNode
    {
        #region 定数
        /// <summary>
        /// These image list positions are handed to the base class as the valid and invalid images.
        /// </summary>
        private const int _IMAGE_INDEX_VALID = 4;
        private const int _IMAGE_INDEX_INVALID = 5;
        #endregion
        #region フィールド
        //--------------------------------------------
        // プロパティストレージ
        //--------------------------------------------
        private EcDocumentId  _documentId;              // ドキュメント ID
        private IcFileItemMdiChildForm _fileItemForm;   // ファイル項目フォーム
        #endregion
        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="documentId">ドキュメント ID</param>
        /// <param name="documentPath">ドキュメントパス</param>
        public CcInternalFileItemNode(
            EcDocumentId documentId
            , string documentPath
            )
            : base(documentPath)
        {
            InitializeInstance(documentId);
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcInternalFileItemNode()
        {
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
        /// ドキュメントが開いているかどうかを示す値を取得します。
        /// </summary>
        public override bool HasDocument {
            get {
                // A document counts as open only when the form is alive, has a window handle and
                // reports a loaded document.
                return this.IsFileItemFormShowed
                    && CgInstanceUtil.IsAlived(this.FileItemForm)
                    && this.FileItemForm.HasDocument;
            }
        }
        /// <summary>
        /// 名前を付けて保存できるかどうかを示す値を取得します。
        /// </summary>
        public override bool CanSaveAs
        {

            get {
                return this.ProjectNode.IsValid
                    && this.HasDocument
                    && this.IsValid;
            }
        }
        /// <summary>
        /// ドキュメント ID を取得します。
        /// </summary>
        public override EcDocumentId DocumentId
        {
            get { return _documentId; }
        }
        /// <summary>
        /// ファイル項目フォームが表示されているかどうかを示す値を取得します。
        /// </summary>
        public override bool IsFileItemFormShowed
        {
            get {
                // A form that is alive but has no created window handle counts as not shown.
                return CgInstanceUtil.IsAlived(_fileItemForm)
                && CgControlUtil.IsHandleCreated(_fileItemForm.AsForm)
                ;
            }
        }
        /// <summary>
        /// ファイル項目フォームを取得または設定します。
        /// </summary>
        protected override IcFileItemMdiChildForm FileItemForm
        {
            get { return _fileItemForm; }
            set
            {
                // The previous form is closed and disposed before the new one is stored, so this
                // node never holds two forms.
                var fileItemForm = value;

                // 古いファイル項目フォームインスタンスを破棄する。
                this.DisposeFileItemForm();

                _fileItemForm = fileItemForm;
            }
        }
        /// <summary>
        /// ドキュメント種別を取得します。
        /// </summary>
        private Type DocumentType
        {
            get {
                // The type info is looked up again from DocumentId on each read.
                var typeInfo = CcDocumentUtil.GetTypeInfo(this.DocumentId);
                return typeInfo.DocumentType;
            }
        }
        /// <summary>
        /// フォーム種別を取得します。
        /// </summary>
        private Type FormType
        {
            get
            {
                var typeInfo = CcDocumentUtil.GetTypeInfo(this.DocumentId);
                return typeInfo.FormType;
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// ドキュメントを保存します。
        /// </summary>
        /// <param name="handler">ドキュメントパス検査ハンドラー</param>
        /// <param name="isOverwrite">既存ファイルへの上書きを許可する場合は、true。それ以外は false。</param>
        /// <returns>処理を中断した場合は false。それ以外は true。</returns>
        /// <exception cref="EcDocumentException">ドキュメント処理実行時例外</exception>
        public override bool SaveDocument(PathValidationHandler handler, bool isOverwrite)
        {
            // Saving runs through SaveAsDocument on the form with the given handler; its result is
            // returned unchanged after the path sync below.
            bool canDoNext = this.FileItemForm.SaveAsDocument(handler);

            string indexPath = this.ParentItemContainerNode.IndexPath;

            string srcDocumentPath = this.DocumentPath;
            string destDocumentPath = this.FileItemForm.Document.Path;
            // When saving leaves the document at a different path, the node and the project items
            // are re-pointed from the old path. For example, saving a.xml as b.xml sets
            // DocumentPath to b.xml, which also passes b.xml to the open form.
            if (!CgFileUtil.IsPathEquals(destDocumentPath, srcDocumentPath)) {
                this.DocumentPath = destDocumentPath;
                this.ProjectNode.Items.ReplaceDocumentPaths(srcDocumentPath, destDocumentPath);
            }

            return canDoNext;
        }
        /// <summary>
        /// ファイル項目フォームのウィンドウを表示します。
        /// </summary>
        public override void ShowFileItemForm()
        {
            // The result starts as Canceled. Only LoadDocument or an out-of-memory error while
            // showing can make it Failed, and Failed skips the image update at the end.
            EgDocumentResult result = EgDocumentResult.Canceled;
            if (this.IsValid) {
                if (!this.IsFileItemFormShowed) {
                    var documentType = this.DocumentType;
                    string documentPath = this.DocumentPath;

                    IgDocument document = null;
                    result = this.LoadDocument(
                        out document
                        , documentType
                        , documentPath
                        , true
                        );
                    // A form is shown only for a live document, and the back-link lets the form
                    // reach this node.
                    if (CgInstanceUtil.IsAlived(document)) {
                        var formType = this.FormType;

                        IgForm tempForm = null;

                        try{
                            tempForm = CgFormManager.Global.Show(document, formType);
                            if (CgInstanceUtil.IsAlived(tempForm)) {
                                this.FileItemForm = tempForm as IcFileItemMdiChildForm;
                                this.FileItemForm.InternalFileItemNode = this;
                            }
                        } catch (OutOfMemoryException) {
                            result = EgDocumentResult.Failed;
                        }   // catch
                    }
                }else {
                    // A form that is already shown is brought forward instead of loading the file
                    // again.
                    this.FileItemForm.AsForm.Activate();
                }   // else
            } else {
                string format = "以下の項目ファイルが存在しません。\r\n\r\n{0}";
                this.ShowError(format, this.DocumentPath);
            }

            if (result != EgDocumentResult.Failed) {
                // Passing IsFileItemFormShowed means index 4 is shown only while the form is open
                // and the file exists; otherwise index 5 is used.
                this.SetImageIndex(this.IsFileItemFormShowed);
            }
        }
        #region プライベートメソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance(EcDocumentId documentId)
        {
            _documentId = documentId;
            _fileItemForm = null;           // ファイル項目フォームなし

            // These are set after base construction, so each setter changes its index from -1 and
            // redraws through SetImageIndex. A missing file also shows an error while the node is
            // being built.
            this.ValidImageIndex = _IMAGE_INDEX_VALID;
            this.InvalidImageIndex = _IMAGE_INDEX_INVALID;

            if (!this.IsValid) {
                string format = "以下の項目ファイルが存在しません。\r\n\r\n{0}";
                this.ShowError(format, this.DocumentPath);
            }
        }
        /// <summary>
        /// インスタンスを終期化します。
        /// </summary>
        private void TerminateInstance()
        {
            this.DisposeFileItemForm();
        }
        /// <summary>
        /// ファイル項目フォームの保持インスタンスを破棄します。
        /// </summary>
        private void DisposeFileItemForm()
        {
            // ファイル項目フォームが生存している。
            if (this.IsFileItemFormShowed) {
                // Close runs only for a form that has a window, Dispose then runs for any live
                // form, and the field is cleared in every case.
                this.FileItemForm.AsForm.Close();
            }

            if (CgInstanceUtil.IsAlived(this.FileItemForm)) {
                this.FileItemForm.AsForm.Dispose();
            }

            _fileItemForm = null;
        }
        #endregion
        #endregion
    }
}
