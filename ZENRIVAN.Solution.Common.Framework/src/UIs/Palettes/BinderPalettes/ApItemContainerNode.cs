/*
 * Adds what a container of index items needs on top of the palette node: finding a child index
 * item by name, proposing an unused name, and deriving the container's index path from its tree
 * position. Name lookups look only at direct children. The Ex collections filter whatever
 * CgTreeViewUtil.GetNodes gathers from this node. Adding is allowed only while both the node and
 * its project node are valid.
 */
#region Using

using System.Collections.Generic;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes
{
	/// <summary>
	///	アイテムコンテナノード抽象クラス
	/// </summary>
	public abstract class ApItemContainerNode : ApBinderPaletteNode, IcItemContainerNode
	{
		#region 定数定義
		
        /// <summary>
        /// インデックス名作成フォーマット
        /// </summary>
        private const string _FORMAT_NEW_INDEX_NAME = "NewIndex{0}";

		#endregion

        #region コンストラクタ・デストラクタ

		/// <summary>
		///	コンストラクタ
		/// </summary>
		protected ApItemContainerNode() : base()
		{
            InitializeInstance();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~ApItemContainerNode()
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

		#region バインダパレットノードインターフェイス

		/// <summary>
		/// 追加可否
		/// </summary>
		public override bool CanAdd
		{
			get
			{
                // Both checks must pass; ProjectNode comes from the nearest project ancestor,
                // which this node needs to have.
                return
                    IsValid &&
					ProjectNode.IsValid ;
			}
		}

		#endregion

		#region アイテムコンテナインターフェイス
		
		/// <summary>
		/// インデックスパス参照
		/// </summary>
		public string IndexPath
		{
			get
			{
				string indexPath = "" ;

				// The first two segments of the tree path are skipped and the rest are rejoined.
				// Example: if SplitPath gives [a, b, c, d], the result is JoinPath(c, d); with two
				// or fewer segments the result is an empty string.
				List<string> paths = CgFileUtil.SplitPath(FullPath) ;
	
				if (paths.Count > 2)
				{
					indexPath = paths[2] ;

					for (int r=3 ; r<paths.Count ; r++)
					{
						indexPath = CgFileUtil.JoinPath(indexPath, paths[r]) ;
					}
				}
	
				return indexPath ;
			}
		}

		/// <summary>
		/// 新インデックス名参照
		/// </summary>
		public string NewIndexName
		{
			get
			{
				IcIndexItemNode existsNode = null ;
				
				string newIndexName = null ;

				int i = 0 ;
				// Tries NewIndex1, NewIndex2 and so on until no direct child index item matches.
				// Example: with NewIndex1 and NewIndex2 present, NewIndex3 is returned.
				do
				{
					i++ ;

                    newIndexName = string.Format(_FORMAT_NEW_INDEX_NAME, i);

					existsNode = GetIndexItemNode(newIndexName) ;
				}
				while (CgInstanceUtil.IsAlived(existsNode)) ;

				return newIndexName ;
			}
		}

		/// <summary>
		/// 配下のインデックスアイテムノードコレクション参照
		/// </summary>
        protected List<IcIndexItemNode> IndexItemNodesEx
		{
			get
			{
				List<TreeNode> nodes = new List<TreeNode>();
		        // CgTreeViewUtil.GetNodes fills the list from this node, and only live
		        // IcIndexItemNode entries are kept.
		        CgTreeViewUtil.GetNodes(this, nodes);

				List<IcIndexItemNode> indexItemNodes = new List<IcIndexItemNode>();
                IcIndexItemNode indexItemNode;

                foreach (TreeNode node in nodes)
                {
                    indexItemNode = node as IcIndexItemNode;

                    if (CgInstanceUtil.IsAlived(indexItemNode))
                    {
                        indexItemNodes.Add(indexItemNode);
                    }
                }
				
				return indexItemNodes;
			}
		}

		/// <summary>
		/// 配下のファイルアイテムノードコレクション参照
		/// </summary>
        protected List<IcFileItemNode> FileItemNodesEx
		{
			get
			{
				List<TreeNode> nodes = new List<TreeNode>();
		        // Same gathering as IndexItemNodesEx, filtered to file item nodes instead;
		        // CcIndexItemNode uses it to rewrite document index paths after a move or rename.
		        CgTreeViewUtil.GetNodes(this, nodes);

				List<IcFileItemNode> fileItemNodes = new List<IcFileItemNode>();
				IcFileItemNode fileItemNode;

				foreach (TreeNode node in nodes)
				{
					fileItemNode = node as IcFileItemNode;

					if (CgInstanceUtil.IsAlived(fileItemNode))
					{
						fileItemNodes.Add(fileItemNode);
					}
				}

				return fileItemNodes;
			}
		}

		/// <summary>
		/// インデックスアイテムノードコレクション参照
		/// </summary>
        private List<IcIndexItemNode> IndexItemNodes
        {
            get
            {
                List<IcIndexItemNode> nodes = new List<IcIndexItemNode>();
                IcIndexItemNode node;

                // Only direct children are examined, so a name clashes only with a sibling under
                // the same container.
                foreach (TreeNode n in Nodes)
                {
                    node = n as IcIndexItemNode;
                    
                    if (CgInstanceUtil.IsAlived(node))
                    {
                        nodes.Add(node);
                    }
                }

				return nodes ;
            }
        }

		/// <summary>
		/// アイテムノード参照
		/// </summary>
		public IcIndexItemNode GetIndexItemNode(string indexName)
		{
			// Returns the first direct child whose IsIndexNameEquals accepts the name, or null
			// when none does.
			foreach (IcIndexItemNode node in IndexItemNodes)
			{
                if (node.IsIndexNameEquals(indexName))
                {
                    return node;
                }
			}

			return null ;
		}

		#endregion

        #region インスタンス処理

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        private void InitializeInstance()
        {
            // 処理無し
        }

        /// <summary>
        /// インスタンス解放
        /// </summary>
        private void TerminateInstance()
        {
            // 処理無し
        }

        #endregion
    }
}
