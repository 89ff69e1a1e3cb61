/*
 * Provides the shared behaviour of every node in the binder palette tree: a WinForms TreeNode that
 * also exposes the IcBinderPaletteNode interface. Upward walks over ParentNode find the nearest
 * binder or project node. Child handling keeps containers listed before items after each sort.
 * Capability and document members default to false, empty or EcDocumentId.None, so a subclass
 * enables only what it overrides. RefreshNode rebuilds the display state through three abstract
 * setters, and disposal resets the sorter and rename flag only on the explicit disposing path.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes
{
	/// <summary>
	///	バインダパレットノード抽象クラス
	/// </summary>
	public abstract class ApBinderPaletteNode : CgDisposableTreeNode, IcBinderPaletteNode
	{
        #region クラス変数

		/// <summary>
		/// ソーター参照
		/// </summary>
		private CcBinderPaletteNodeComparer _sorter = null;

		/// <summary>
		/// リネーム確認
		/// </summary>
		private bool _isRenaming = false;

		#endregion

		#region 抽象化メソッド

		/// <summary>
		/// 画像インデックスの設定
		/// </summary>
		/// <param name="isValid">正当性</param>
		protected abstract void SetImageIndex(bool isValid) ;
			
		/// <summary>
		/// テキストの設定
		/// </summary>
		protected abstract void SetText() ;
			
		/// <summary>
		/// ツールチップテキストの設定
		/// </summary>
		protected abstract void SetToolTipText() ;
		
		#endregion

        #region コンストラクタ・デストラクタ

		/// <summary>
		///	コンストラクタ
		/// </summary>
		protected ApBinderPaletteNode() : base()
		{
		    // Creates the comparer that SortNode passes to List.Sort and clears the rename flag.
		    InitializeInstance();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~ApBinderPaletteNode()
		{
			// On the finalizer path false is passed, so DisposeCore skips TerminateInstance and
			// goes straight to the base cleanup.
			Dispose(false) ;
		}
		
		#endregion

		#region 汎用処理

		/// <summary>
		/// 資源解放
		/// </summary>
		protected override void DisposeCore(bool disposing)
		{
			// Managed state is reset only on explicit disposal, never from the finalizer.
			if (disposing)
			{
                TerminateInstance();
            }

            // The base cleanup runs after this class's own, so a chain of overrides releases from
            // the most derived class to the least.
            base.DisposeCore(disposing);
		}

		#endregion

		#region バインダパレットノードインターフェイス

        /// <summary>
        /// バインダノード参照
        /// </summary>
        public IcBinderNode BinderNode
        {
            get
            {
                // The walk starts at this node itself, so a node that is itself a binder node
                // returns itself.
                IcBinderPaletteNode node = this;
                IcBinderNode binderNode = null;
                
                // Each step tries the cast and otherwise climbs one level; the loop ends when
                // ParentNode yields null, which leaves binderNode null when no ancestor qualifies.
                do
                {
                    binderNode = node as IcBinderNode;
                    
                    if (CgInstanceUtil.IsAlived(binderNode))
                    {
                        break;
                    }
                    
                    node = node.ParentNode;
                }
                while (CgInstanceUtil.IsAlived(node));

                return binderNode;
            }
        }

        /// <summary>
        /// プロジェクトノード参照
        /// </summary>
        public IcProjectNode ProjectNode
        {
            get
            {
                // Same upward walk as BinderNode, but it stops at the first IcProjectNode;
                // container and index item nodes use it to reach the project's Items, and it is
                // null when no project ancestor exists.
                IcBinderPaletteNode node = this;
                IcProjectNode projectNode = null;
                
                do
                {
                    projectNode = node as IcProjectNode;
                    
                    if (CgInstanceUtil.IsAlived(projectNode))
                    {
                        break;
                    }
                    
                    node = node.ParentNode;
                }
                while (CgInstanceUtil.IsAlived(node));

                return projectNode;
            }
		}

        /// <summary>
        /// 親ノード参照
        /// </summary>
        public IcBinderPaletteNode ParentNode
        {
            get
            {
                // A parent that is not an IcBinderPaletteNode, or no parent at all, is reported as
                // null, and that null is what ends the upward walks in BinderNode, ProjectNode and
                // IsChildNode.
                IcBinderPaletteNode node = Parent as IcBinderPaletteNode;

                if (CgInstanceUtil.IsAlived(node))
                {
		            return node;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 子ノードコレクション参照
        /// </summary>
        public List<IcBinderPaletteNode> ChildNodes
        {
            get
            {
                // A new list is built on every call, so callers may detach or dispose children
                // while iterating it without altering the collection being enumerated.
                List<IcBinderPaletteNode> nodes = new List<IcBinderPaletteNode>();
                IcBinderPaletteNode node;

                foreach (TreeNode n in Nodes)
                {
                    // One entry is added per child, in the same order as Nodes.
                    node = n as IcBinderPaletteNode;

                    nodes.Add(node);
                }

                return nodes;
            }
        }

        /// <summary>
        /// 正当性
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                // Base nodes report invalid; RefreshNode passes this value to SetImageIndex.
                return false;
            }
        }

        /// <summary>
        /// 追加可否
        /// </summary>
        public virtual bool CanAdd
        {
            get
            {
                // This capability flag and the ones below default to false, so no action is
                // offered until a subclass overrides them.
                return false;
            }
        }

		/// <summary>
		/// 削除可否
		/// </summary>
		public virtual bool CanRemove
		{
			get
			{
				return false ;
			}
		}

		/// <summary>
		/// 複製可否
		/// </summary>
		public virtual bool CanDuplicate
		{
			get
			{
				return false ;
			}
		}

		/// <summary>
		/// 削除可否
		/// </summary>
		public virtual bool CanDelete
		{
			get
			{
				return false ;
			}
		}

		/// <summary>
		/// ドラッグ可否
		/// </summary>
		public virtual bool CanDrag
		{
			get
			{
				return false ;
			}
		}

		/// <summary>
		/// リネーム可否
		/// </summary>
		public virtual bool CanRename
		{
			get
			{
				return false ;
			}
		}

		/// <summary>
		/// リネーム確認
		/// </summary>
		public bool IsRenaming
		{
			get
			{
				return _isRenaming ;
			}
			set
			{
				bool isRenaming = value ;
				
				// SetText runs only when the flag actually changes, so assigning the same value
				// again does not rebuild the label.
				if (_isRenaming != isRenaming)
				{
					_isRenaming = isRenaming ;
	
					SetText() ;
				}
			}
		}

		/// <summary>
		/// ドキュメント参照確認
		/// </summary>
		public virtual bool HasDocument
		{
			get
			{
				return false ;
			}
		}

		/// <summary>
		/// 保存可否
		/// </summary>
		public virtual bool CanSaveAs
		{
			get
			{
				return false ;
			}
		}

		/// <summary>
		/// 保存可否
		/// </summary>
		public virtual bool CanSave
		{
			get
			{
				return false ;
			}
		}

		/// <summary>
		/// ドキュメント ID 参照
		/// </summary>
		public virtual EcDocumentId DocumentId
		{
			get
			{
				// Document members default to having no document: EcDocumentId.None here and empty
				// strings for the path parts below.
				return EcDocumentId.None ;
			}
		}

		/// <summary>
		/// ドキュメントディレクトリ参照
		/// </summary>
		public virtual string DocumentDirectory
		{
			get
			{
				return "" ;
			}
		}

		/// <summary>
		/// ドキュメントファイル名参照
		/// </summary>
		public virtual string DocumentFileName
		{
			get
			{
				return "" ;
			}
		}

		/// <summary>
		/// ドキュメントベース名参照
		/// </summary>
		public virtual string DocumentBaseName
		{
			get
			{
				return "" ;
			}
		}

		/// <summary>
		/// ドキュメント複製パス参照
		/// </summary>
		public virtual string DuplicateDocumentPath
		{
			get
			{
				return "" ;
			}
		}

        /// <summary>
        /// ノードの更新
        /// </summary>
        public void RefreshNode()
        {
            // The image is chosen from IsValid, then the text and tooltip are rebuilt; subclasses
            // call this after changing state that affects the label.
            SetImageIndex(IsValid);
            SetText();
            SetToolTipText();
        }

		/// <summary>
        /// ノードの追加
		/// </summary>
		/// <param name="node">バインダパレットノードインターフェイス参照</param>
		public void AddNode(IcBinderPaletteNode node)
		{
		    // AsTreeNode supplies the underlying TreeNode to insert.
		    Nodes.Add(node.AsTreeNode);

			// Re-sorting after every insertion puts the new child in comparer order, with
			// containers first.
			SortNode();
		}

		/// <summary>
		/// ノードの初期化
		/// </summary>
		public void ClearNode()
		{
            // Children are cleared and disposed first, depth first, because each child's ClearNode
            // does the same for its own children.
            ClearChildNodes();

            // 親が無いならばルートノードなので、TreeView から削除する。
            if (CgInstanceUtil.IsNull(Parent))
            {
                TreeView.Nodes.Remove(this);
            }
            else
            {
                // A child node detaches itself from its parent's collection; the node is not
                // disposed here, which is left to the caller, as ClearChildNodes does.
                Parent.Nodes.Remove(this);
            }
		}

		/// <summary>
		/// ノードの整列
		/// </summary>
		public void SortNode()
		{
			// Zero or one child needs no reordering, so the collection is left as it is.
			if (Nodes.Count > 1)
			{
				List<TreeNode> containerNodes = new List<TreeNode>();
				List<TreeNode> itemNodes = new List<TreeNode>();

				// Children are split by whether they are IcItemContainerNode, so containers always
				// come before items whatever the comparer returns. Example: if the comparer orders
				// by text, [file b, index A, file a] becomes [index A, file a, file b].
				foreach (TreeNode node in Nodes)
				{
					if (node is IcItemContainerNode)
					{
						containerNodes.Add(node);
					}
					else
					{
						itemNodes.Add(node);
					}
				}

				containerNodes.Sort(_sorter);
				itemNodes.Sort(_sorter);

				// Clearing and then re-adding both arrays rewrites the sibling order in one pass;
				// the temporary lists are emptied and dropped afterwards.
				Nodes.Clear();

				Nodes.AddRange(containerNodes.ToArray());
				Nodes.AddRange(itemNodes.ToArray());

				containerNodes.Clear();
				containerNodes = null;

				itemNodes.Clear();
				itemNodes = null;
			}
		}

        /// <summary>
        /// ノードの削除
        /// </summary>
        public virtual void RemoveNode()
        {
        }
		
        /// <summary>
        /// ノードの移動可否
        /// </summary>
        /// <param name="node">移動先のノード</param>
        /// <returns>移動可否</returns>
        public virtual bool CanMove(IcBinderPaletteNode node)
        {
            // Moving is refused unless a subclass overrides this check.
            return false;
        }

        /// <summary>
        /// ノードの移動
        /// </summary>
        /// <param name="node">移動先のノード</param>
        public virtual void MoveNode(IcBinderPaletteNode node)
        {
            // The node leaves its current parent before the target's AddNode inserts and re-sorts
            // it, so the node must have a Parent.
            Parent.Nodes.Remove(this);

            node.AddNode(this);
        }

		/// <summary>
		/// 入力された名前のバリデーション
		/// </summary>
		/// <param name="name">名前</param>
		/// <returns>検証結果</returns>
		public virtual string ValidateName(string name)
		{
            // Null means the name is accepted; the base accepts every name.
            return null;
        }

        /// <summary>
        /// 入力された名前に変更
        /// </summary>
        /// <param name="oldName">旧名前</param>
        /// <param name="newName">新名前</param>
        public virtual void RenameNode(string oldName, string newName)
        {
        }

		/// <summary>
		/// ドキュメントパスの比較
		/// </summary>
		/// <param name="path">ドキュメントパス</param>
		/// <returns>比較結果</returns>
		public virtual bool IsDocumentPathEquals(string path)
		{
			return false ;
		}

		/// <summary>
		/// ドキュメントの保存
		/// </summary>
		/// <param name="handler">パス正当性検証 デリゲート参照</param>
		/// <param name="isOverwrite">上書き確認</param>
		/// <returns>処理結果</returns>
		public virtual bool SaveDocument(PathValidationHandler handler, bool isOverwrite)
		{
			// Base nodes have no document to save, so the call reports failure.
			return false ;
		}
		
		#endregion
		
        #region ノード処理

        /// <summary>
        /// 子ノードコレクションの初期化
        /// </summary>
        protected void ClearChildNodes()
        {
            // A snapshot list is used because ClearNode removes each child from Nodes, and
            // iterating Nodes directly would change it during the loop.
            List<IcBinderPaletteNode> childNodes = ChildNodes;

            foreach (IcBinderPaletteNode node in childNodes)
            {
                node.ClearNode();
                node.Dispose();
            }
        }

        /// <summary>
        /// 子ノードコレクションの削除
        /// </summary>
        protected void RemoveChildNodes()
        {
            List<IcBinderPaletteNode> childNodes = ChildNodes;

            foreach (IcBinderPaletteNode node in childNodes)
            {
                // RemoveNode is virtual; for an index item it also drops the project item and
                // detaches the node before it is disposed here.
                node.RemoveNode();
                node.Dispose();
            }
        }

        /// <summary>
        /// 次ノードチェック
        /// </summary>
        /// <param name="node">ノード参照</param>
        /// <returns>チェック結果</returns>
        protected bool IsNextNode(IcBinderPaletteNode node)
        {
            // True when this node is the previous sibling of node, that is, when node sits
            // directly after this one under the same parent.
            return Equals(node.AsTreeNode.PrevNode);
        }

        /// <summary>
        /// 子ノードチェック
        /// </summary>
        /// <param name="node">ノード参照</param>
        /// <returns>チェック結果</returns>
        protected bool IsChildNode(IcBinderPaletteNode node)
        {
            IcBinderPaletteNode containerNode = node;

            // Climbs from node through ParentNode looking for this node; a match means node is
            // this node or one of its descendants.
            do
            {
                if (Equals(containerNode))
                {
                    break;
                }

                containerNode = containerNode.ParentNode;
            }
            while (CgInstanceUtil.IsAlived(containerNode));

            // containerNode is non-null only when the loop broke on a match, because otherwise the
            // walk runs until ParentNode returns null.
            return CgInstanceUtil.IsAlived(containerNode);
        }

		/// <summary>
		/// ドキュメント読み込み
		/// </summary>
		/// <param name="document">ドキュメントインターフェイス参照</param>
        /// <param name="documentType">ドキュメントタイプ参照</param>
        /// <param name="documentPath">ドキュメントパス</param>
		/// <param name="isBackground">バックグラウンド読み込み</param>
		/// <returns>処理結果</returns>
		protected EgDocumentResult LoadDocument(out IgDocument document, Type documentType, string documentPath, bool isBackground)
		{
            Type targetType = documentType;
            // The request carries the full path plus its directory, type and background flag; the
            // global document manager loads the document and returns it through the out parameter.
            string directory = CgFileUtil.GetDirectory(documentPath);
            string path = documentPath;
            bool background = isBackground;

			IgDocumentRequest request = new CgDocumentRequest(targetType, directory, path, background);
			EgDocumentResult result = CgDocumentManager.Global.Load(out document, request);

			return result ;
		}
		
		/// <summary>
		/// エラー表示
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		/// <param name="documentPath">ドキュメントパス</param>
		protected void ShowError(string message, string documentPath)
		{
			string errorMessage = message ;
			
			// With a path, the message is used as a format string and {0} is replaced by the path;
			// with a null or empty path it is shown unchanged, so braces in it are not
			// interpreted.
			if (!CgStringUtil.IsNE(documentPath))
			{
                errorMessage = string.Format(message, documentPath);
			}
			
			// The MDI main form owns the error box.
			Form parent = CgFormManager.Global.MdiMainForm;

			CgMsgBoxUtil.ShowError(parent, errorMessage);
		}

		#endregion

        #region インスタンス処理

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        private void InitializeInstance()
        {
            // The comparer stays for the node's lifetime and is released in TerminateInstance.
            _sorter = new CcBinderPaletteNodeComparer();

            _isRenaming = false;
        }

        /// <summary>
        /// インスタンス解放
        /// </summary>
        private void TerminateInstance()
        {
            _sorter = null;

            _isRenaming = false;
        }

        #endregion
    }
}
