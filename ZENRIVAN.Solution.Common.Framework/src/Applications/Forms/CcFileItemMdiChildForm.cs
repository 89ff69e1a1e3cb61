/*
 * An MDI child window that links to a project file-item tree node and manages a document through
 * the global document manager. Setting DocumentPath renames the window's document by changing both
 * its path and its key, re-registers it under the new key, and refreshes the tab. ProjectDocument
 * follows the node up to its project node to find the owning project document. Save-as builds a
 * document request around the caller's path-validation handler and asks the global manager to save
 * this window's Documents, turning the result into an EgActions value. The node reference is null
 * after construction and after managed disposal.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Files;

using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

using ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
    /// <summary>
    /// ファイル項目付き ＭＤＩ 子ウィンドウフォームのインターフェースクラスです。
    /// </summary>
    public class CcFileItemMdiChildForm : CcMdiChildForm, IcFileItemMdiChildForm
    {
        // ========================================================================
        // コンストラクタ
        // ========================================================================

        /// <summary>
        /// ファイル項目付き ＭＤＩ 子ウィンドウフォームのインターフェースクラスのインスタンスを初期化します。
        /// </summary>
        public CcFileItemMdiChildForm()
        {
            // インスタンスを初期化します。
            InitializeInstance();

            // ウィンドウコンポーネントを初期化します。
            InitializeComponent();
        }

        /// <summary>
        /// ファイル項目付き ＭＤＩ 子ウィンドウフォームのインターフェースクラスのインスタンスを解放します。
        /// </summary>
        ~CcFileItemMdiChildForm()
        {
            // インスタンスを解放します。
            Dispose(false);
        }


        // ========================================================================
        // 継承メソッド
        // ========================================================================

        /// <summary>
        /// このインスタンスが使用しているリソースに関連付けられているアンマネージリソースを解放し、オプションでマネージリソースを解放します。
        /// </summary>
        /// <param name="disposing">true の場合は、マネージリソースとアンマネージリソースを解放します。false の場合は、アンマネージリソースだけを解放します。</param>
        protected override void DisposeCore(
            bool disposing
            )
        {
            // Only the managed path clears the node reference; the finalizer calls Dispose(false),
            // which skips this step.
            if (disposing) {
                // インスタンスを終了します。
                TerminateInstance();
            }

            // Base cleanup runs for both disposing values, after this class has done its own
            // cleanup.
            base.DisposeCore(disposing);
        }


        // ========================================================================
        // プロパティ
        // ========================================================================

        /// <summary>
        /// ドキュメントのパスを設定します。
        /// </summary>
        public string DocumentPath
        {
            // The property has no getter. It does nothing when the window has no document, or when
            // CgFileUtil.IsPathEquals treats the new path as equal to the current one.
            set
            {
                // The old key must be read before Key is overwritten with the new path, because
                // Replace needs it to find the existing entry; after the change, the document's
                // key and path are the same string.
                string path = value;

                // ドキュメントが存在する場合
                if (this.HasDocument == true) {
                    // ドキュメントと異なるパスの場合
                    if (CgFileUtil.IsPathEquals(path, this.Document.Path) == false) {
                        // 変更前のキーを取得する
                        string oldKey = this.Document.Key;

                        // ドキュメントのパスを変更する
                        this.Document.Path = path;

                        // ドキュメントのキーを変更する
                        this.Document.Key = path;

                        // ドキュメント管理の交換を行う
                        CgDocumentManager.Global.Replace(oldKey, this.Document);

                        // タブページのイベントメソッド
                        UpdateTab();
                    }
                }
            }
        }

        /// <summary>
        /// プロジェクトファイル項目ツリーノードを取得または設定します。
        /// </summary>
        /// <value>プロジェクトファイル項目ツリーノードです。</value>
        public IcInternalFileItemNode InternalFileItemNode
        {
            // The getter is protected and the setter is public, so outside code can attach a node
            // but only subclasses can read it back.
            protected get { return _internlFileItemNode; }
            // The setter does no null check, and assigning null detaches the window from its node.
            set {
                // The assignment is a plain reference store; nothing is registered with the node.
                IcInternalFileItemNode node = value;

                // The field is also reset to null in InitializeInstance and TerminateInstance.
                _internlFileItemNode = node;
            }
        }

        /// <summary>
        /// プロジェクトドキュメントを取得します。
        /// </summary>
        public IcProjectDocument ProjectDocument
        {
            // This goes through InternalFileItemNode, so it throws NullReferenceException if no
            // node has been set or the form has already been disposed.
            get {
                // The project is found by way of the node's ProjectNode, not from this window's
                // own Document.
                IcProjectNode projectNode = InternalFileItemNode.ProjectNode;

                // This returns whatever document the project node holds at the time of the call;
                // nothing is cached.
                return projectNode.Document;
            }
        }


        // ========================================================================
        // 継承メソッド (System.Windows.Forms.Form)
        // ========================================================================

        /// <summary>
        /// フォームの読み込み時の処理を行います。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so Load handlers run before InitializeForm.
            base.OnLoad(e);

            // ウィンドウを初期化します。
            InitializeForm();
        }


        /// <summary>
        /// フォームが閉じられる時、終了処理を行います。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // ウィンドウを終了します。
            TerminateForm();

            // TerminateForm runs before base.OnFormClosed raises the FormClosed event, so this
            // form's cleanup comes before the FormClosed handlers.
            base.OnFormClosed(e);
        }


        // ========================================================================
        // 継承メソッド (ZENRIVAN.Solution.Common.Framework.Applications.Forms.CcMdiChildForm)
        // ========================================================================

        /// <summary>
        /// プロジェクトの名称設定が変更された時のイベントメソッドです。
        /// </summary>
        public virtual void UpdateByProjectProperty() { }


        /// <summary>
        /// このウィンドウが管理するドキュメントにファイル名を付けて保存します。
        /// </summary>
        /// <param name="handler">パス検証のハンドラ</param>
        /// <returns>保存がキャンセルされた時は false を返し、それ以外の時は true を返します。</returns>
        public bool SaveAsDocument(PathValidationHandler handler)
        {
            // ドキュメントに保存する
            EgActions action = this.ExecuteSaveAsCommand(handler);

            // 保存時にキャンセルされた時
            if (action == EgActions.None) {
                // Only an explicit None returns false. Every other action returned by
                // ExecuteSaveAsCommand counts as saved.
                return false;
            }
            // それ以外の時
            else {
                // A true result covers every EgActions value other than None, including ones this
                // class does not produce itself.
                return true;
            }
        }


        // ========================================================================
        // 継承メソッド (ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.IgCommandExecutable)
        // ========================================================================

        /// <summary>
        /// このウィンドウが管理するドキュメントにファイル名を付けて保存します。
        /// </summary>
        /// <param name="handler">パス検証のハンドラ</param>
        /// <returns>保存を行った時は EgActions.UpdateStripItems を返します。保存しなかった時は EgActions.None を返します。</returns>
        protected EgActions ExecuteSaveAsCommand(PathValidationHandler handler)
        {
            // Both options are turned off for save-as: the name is not numbered automatically.
            bool autoNumber = false;
            // No backup file is requested for this save.
            bool autoCreateBackupFile = false;

            // The caller's handler is passed on unchanged; any path checking is done by the
            // request and the manager.
            IgDocumentRequest request = new CgDocumentRequest(handler, autoNumber, autoCreateBackupFile);

            // プロジェクトファイルを保存する
            bool isSaved = CgDocumentManager.Global.Saves(this.Documents, request);

            // The result starts as None and becomes UpdateStripItems only when Saves reports success, so a
            // failed save is reported the same way as a cancelled one.
            EgActions action = EgActions.None;

            // プロジェクトファイルを保存した時
            if (isSaved) {
                // タブページのイベントメソッド
                UpdateTab();

                // UpdateTab runs before UpdateStripItems is returned, so the tab is already
                // refreshed when the caller updates its strip items.
                action = EgActions.UpdateStripItems;
            }

            // This is None when Saves returned false.
            return action;
        }


        // ========================================================================
        // 内部メソッド
        // ========================================================================

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            // プロジェクトファイル項目ツリーノードを初期化します。
            _internlFileItemNode = null;
        }


        /// <summary>
        /// インスタンスを終了します。
        /// </summary>
        private void TerminateInstance()
        {
            // プロジェクトファイル項目ツリーノードを未登録状態にします。
            _internlFileItemNode = null;
        }


        /// <summary>
        /// ウィンドウを初期化します。
        /// </summary>
        private void InitializeForm()
        {
        }


        /// <summary>
        /// ウィンドウを終了します。
        /// </summary>
        private void TerminateForm()
        {
        }


        // ========================================================================
        // フィールド変数
        // ========================================================================

        /// <summary>
        /// プロジェクトファイル項目ツリーノードです。
        /// </summary>
        private IcInternalFileItemNode _internlFileItemNode = null;


        // ========================================================================
        // 生成コード
        // ========================================================================
        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent; it is disposed only on the managed
            // path.
            if (disposing && components != null) {
                // This disposes the designer container and any components held in it.
                components.Dispose();
            }
            // This runs for both values of disposing, after components has been handled.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CcMdiChildForm";
        }

        #endregion
    }
}
