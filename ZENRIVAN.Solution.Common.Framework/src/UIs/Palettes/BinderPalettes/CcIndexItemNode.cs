/*
 * Represents a named index folder in the binder palette and keeps the project's item list in step
 * with the node's place in the tree. Each project entry is keyed by IndexPath, which comes from
 * the tree path. So a move or rename first removes the entries for this node and the index items
 * IndexItemNodesEx gathers, then changes the tree, then re-adds them under the new paths and
 * rewrites the index paths of file items below. Removing the node deletes the children first, then
 * its own project item, and finally detaches it. Name validation and the move checks prevent two
 * sibling index items from sharing a name.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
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
	///	インデックスアイテムノードクラス
	/// </summary>
    public class CcIndexItemNode : ApItemContainerNode, IcIndexItemNode
	{
		#region 定数定義
		
		/// <summary>
		/// 画像インデックス
		/// </summary>
		private const int _IMAGE_INDEX = 3 ;

		#endregion

        #region クラス変数

        /// <summary>
        /// インデックス名
        /// </summary>
		private string _indexName ;

		#endregion

        #region コンストラクタ・デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
        /// <param name="indexName">インデックス名</param>
		public CcIndexItemNode(string indexName) : base()
		{
			// Assigning through the IndexName setter triggers RefreshNode, so the label and image
			// are set as soon as the node is built.
			InitializeInstance(indexName);
		}

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcIndexItemNode()
        {
            Dispose(false);
        }

		#endregion

        #region 汎用処理

		/// <summary>
		/// 資源解放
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
 
 		#region アイテムノードインターフェイス

		/// <summary>
		/// 正当性
		/// </summary>
        public override bool IsValid
		{
			get
			{
                // Index items are always valid, so RefreshNode always passes true to
                // SetImageIndex.
                return true;
			}
		}

		/// <summary>
		/// 削除可否
		/// </summary>
		public override bool CanRemove
		{
			get
			{
                // Removal depends on the parent container and its project, not on this node, so
                // the node must sit under an item container.
                IcItemContainerNode itemContainer = ParentItemContainerNode;

				return itemContainer.IsValid && itemContainer.ProjectNode.IsValid ;
			}
		}

		/// <summary>
		/// ドラッグ可否
		/// </summary>
		public override bool CanDrag
		{
			get
			{
				return ProjectNode.IsValid ;
			}
		}

		/// <summary>
		/// リネーム可否
		/// </summary>
		public override bool CanRename
		{
			get
			{
				return ProjectNode.IsValid ;
			}
		}

        /// <summary>
        /// 親アイテムコンテナノード参照
        /// </summary>
        public IcItemContainerNode ParentItemContainerNode
        {
            get
            {
                IcItemContainerNode node = ParentNode as IcItemContainerNode;
                    
		        return node;
            }
        }
        
        /// <summary>
		/// インデックス名
        /// </summary>
        private string IndexName
        {
            set
            {
                string indexName = value;
                
                // Only a changed name is stored and redrawn; IsEquals gets true as its third
                // argument here and in IsIndexNameEquals, so both comparisons match names the same
                // way.
                if (!CgStringUtil.IsEquals(_indexName, indexName, true))
                {
					_indexName = indexName;

					RefreshNode();
				}
			}

            get
            {
                return _indexName;
			}
		}

		/// <summary>
		/// ノードの削除
		/// </summary>
		public override void RemoveNode()
		{
			// Children go first while the tree is intact, because each child's IndexPath comes
			// from FullPath and would change once this node is detached.
			RemoveChildNodes();

			// This node's own entry is removed by its current IndexPath, and the returned item, if
			// any, is disposed.
			IcItem item = ProjectNode.Items.Remove(IndexPath, "");

            if (CgInstanceUtil.IsAlived(item))
            {
                item.Dispose();
            }

		    // Detaching comes last so that IndexPath above still reflects the old position.
		    Parent.Nodes.Remove(this);
		}

		/// <summary>
		/// ノードの移動可否
		/// </summary>
		/// <param name="node">移動先のノード</param>
		/// <returns>移動可否</returns>
		public override bool CanMove(IcBinderPaletteNode node)
		{
            // Checks run in order: the target is not this node, is a container, and belongs to the
            // same valid project; it is not inside this node's subtree and is not already the
            // parent; and it has no child index with this name.
            if (Equals(node))
            {
                return false;
            }

			if (!(node is IcItemContainerNode))
			{
				return false;
			}

			if (!ProjectNode.IsValid)
			{
				return false;
			}

			if (!ProjectNode.Equals(node.ProjectNode))
			{
				return false;
			}

            // Moving into its own subtree would make the node its own ancestor.
            if (IsChildNode(node))
            {
                return false;
            }

            if (!CgInstanceUtil.IsAlived(ParentNode))
            {
                return false;
            }

            if (ParentNode.Equals(node))
            {
                return false;
            }

			IcItemContainerNode containerNode = node as IcItemContainerNode;
			IcIndexItemNode indexItemNode = containerNode.GetIndexItemNode(IndexName);

			// A null lookup means no future sibling shares the name, so the move keeps names
			// unique within the target.
			return CgInstanceUtil.IsNull(indexItemNode);
		}

        /// <summary>
        /// ノードの移動
        /// </summary>
        /// <param name="node">移動先のノード</param>
        public override void MoveNode(IcBinderPaletteNode node)
        {
            // Old project entries must be removed while the node still has its old tree path;
            // after base.MoveNode the same IndexPath values point at the new location.
            RemoveIndexItem();

            base.MoveNode(node);

            // Re-registers this node and its index descendants under the paths from the new
            // position, then updates the file items below.
            AddIndexItem();

            ReplaceIndexPath();
		}

		/// <summary>
		/// 入力された名前のバリデーション
		/// </summary>
		/// <param name="name">名前</param>
		/// <returns>検証結果</returns>
		public override string ValidateName(string name)
		{
			// Returns null when the name is accepted, otherwise the message to show; checking
			// stops at the first failure: empty, invalid characters, leading dot, trailing dot,
			// then a clash with a sibling.
			if (CgStringUtil.IsNE(name))
			{
                return "名前を入力して下さい。" ;
			}

			if (!CgFileUtil.IsValidName(name))
			{
                string message =
                    "入力された名前に以下の無効な文字が含まれています。\r\n" +
                    "他の名前を入力して下さい。\r\n" +
                    "\r\n" +
                    "{0}";

                return string.Format(message,CgFileUtil.InvalidPathString) ;
			}

			if (name.StartsWith("."))
			{
                string message =
                    "入力された以下の名前は . から開始されています。\r\n" +
                    ". から開始された名前には変更できません。\r\n" +
                    "他の名前を入力して下さい。\r\n" +
                    "\r\n" +
                    "{0}";

                return string.Format(message, name) ;
			}

			if (name.EndsWith("."))
			{
                string message =
                    "入力された以下の名前は . で終了しています。\r\n" +
                    ". で終了する名前には変更できません。\r\n" +
                    "他の名前を入力して下さい。\r\n" +
                    "\r\n" +
                    "{0}";

				return string.Format(message, name) ;
			}

			IcIndexItemNode indexItemNode = ParentItemContainerNode.GetIndexItemNode(name);

            // Finding this node itself is not a clash, so renaming to the current name passes.
            if (CgInstanceUtil.IsAlived(indexItemNode) && !indexItemNode.Equals(this))
			{
                string message =
                    "入力された以下の名前は既に存在します。\r\n" +
                    "他の名前を入力して下さい。\r\n" +
                    "\r\n" +
                    "{0}";

                return string.Format(message, name) ;
			}

			return null ;
		}

        /// <summary>
        /// 入力された名前に変更
        /// </summary>
        /// <param name="oldName">旧名前</param>
        /// <param name="newName">新名前</param>
        public override void RenameNode(string oldName, string newName)
        {
            // Same remove, change, re-add and replace sequence as MoveNode, so project entries
            // leave under the old name and return under the new one.
            RemoveIndexItem();

			// リネーム
            IndexName = newName;

            AddIndexItem();

            ReplaceIndexPath();
        }

		#endregion

        #region アイテムコンテナノード処理

        /// <summary>
        /// インデックスアイテムノード名比較
        /// </summary>
        /// <param name="name">インデックスアイテムノード名</param>
        /// <returns>比較結果</returns>
        public bool IsIndexNameEquals(string name)
        {
            return CgStringUtil.IsEquals(IndexName, name, true);
        }

		#endregion

		#region バインダパレットノード処理
		
        /// <summary>
        /// 画像インデックスの設定
        /// </summary>
        /// <param name="isValid">正当性</param>
        protected override void SetImageIndex(bool isValid)
        {
            // The same constant image is used for the normal and selected states, whatever isValid
            // is.
            ImageIndex = _IMAGE_INDEX ;
            SelectedImageIndex = _IMAGE_INDEX ;
        }

        /// <summary>
        /// テキストの設定
        /// </summary>
        protected override void SetText()
		{
			// Shows the stored name directly.
			Text = _indexName ;
        }

        /// <summary>
        /// ツールチップテキストの設定
        /// </summary>
		protected override void SetToolTipText()
        {
            ToolTipText = "" ;
        }

		#endregion
		
		#region インスタンス処理

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        /// <param name="indexName">インデックス名</param>
        private void InitializeInstance(string indexName)
        {
			IndexName = indexName ;
		}
		
		/// <summary>
        /// インスタンス解放
		/// </summary>
		private void TerminateInstance()
		{
            // Only the name is cleared; the project items are left unchanged on disposal.
            _indexName = null ;
        }
       
		#endregion
		
        #region ノード処理

        /// <summary>
        /// インデックスパスの置換
        /// </summary>
        private void ReplaceIndexPath()
        {
            List<IcFileItemNode> fileItemNodes = FileItemNodesEx;

            string documentPath, indexPath;
            IcItemContainerNode parent;
            // For each file item below this node, the project entry for its document path gets the
            // index path of its immediate container, which by now reflects the new location.
            foreach (IcFileItemNode node in fileItemNodes)
            {
                documentPath = node.DocumentPath;
                parent = ((IcItemNode)node).ParentItemContainerNode;
                indexPath = parent.IndexPath;

                ProjectNode.Items.ReplaceIndexPaths(documentPath,indexPath);
            }
        }

		/// <summary>
		/// インデックスアイテムの追加
		/// </summary>
		private void AddIndexItem()
		{
            List<IcIndexItemNode> indexItemNodes = IndexItemNodesEx;
            // This node is added to the gathered list, so its own entry is registered along with
            // those below.
            indexItemNodes.Add(this);

			EcDocumentId documentId;
			foreach (IcIndexItemNode node in indexItemNodes)
			{
                documentId = EcDocumentId.Index;
                // Each path is registered with EcDocumentId.Index.
                ProjectNode.Items.Add(node.IndexPath, documentId, "");
			}
		}

        /// <summary>
		/// インデックスアイテムの削除
		/// </summary>
		private void RemoveIndexItem()
		{
            List<IcIndexItemNode> indexItemNodes = IndexItemNodesEx;
            // Mirrors AddIndexItem: the same set of paths, this node included, is removed before
            // the tree changes.
            indexItemNodes.Add(this);

            foreach (IcIndexItemNode node in indexItemNodes)
            {
                ProjectNode.Items.Remove(node.IndexPath, "");
            }
		}
		
		#endregion
    }
}
