/*
 * Keeps a project's items, each tying an index path, a document id and a document file path.
 * Removal matches both the index path and the document path, and treats two empty values as equal.
 * The replace and Contains methods match on the document path alone through
 * CgFileUtil.IsPathEquals and change matching items in place. Clone builds a new collection filled
 * with clones of every item.
 */
using System;
using System.Collections.Generic;

using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments {
	/// <summary>
	/// <para>クラス名     : CcItemCollection</para>
	/// <para>サマリ説明   : CcItemCollectionクラスは、CcItemリスクトに、プロジェクトの
	///                      機能を加えます。</para>
	/// </summary>
	public class CcItemCollection : AgList<IcItem>, IcItemCollection {

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CcItemCollection() {
			this.InitializeInstance();
		}
		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		protected CcItemCollection(CcItemCollection source) {
			// Used by Clone; fills the new list with item clones rather than shared references.
			this.CloneInstance(source);
		}
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcItemCollection() {
		}
		/// <summary>
		/// クローン
		/// </summary>
		/// <returns></returns>
		public object Clone() {
			// Because the items are cloned, changing an item in the copy does not change the item
			// object held by this collection.
			return new CcItemCollection(this);
		}
		
		/// <summary>
		/// 新しい要素を追加します。
		/// </summary>
		/// <param name="indexPath">インデックスのパス</param>
		/// <param name="documentId">文書ID</param>
		/// <param name="documentPath">文書のパス</param>
		public void Add(string indexPath, EcDocumentId documentId, string documentPath) {
		  string targetIndexPath  = indexPath;
			
			CgStringUtil.IsEmpty(targetIndexPath);
			
			IcItem item = new CcItem();
			
			// A null or empty index path is not assigned, so the new item keeps whatever IndexPath
			// CcItem starts with.
			if(!CgStringUtil.IsNE(targetIndexPath)) {
				item.IndexPath = targetIndexPath;
			}
			item.DocumentId  = documentId;
			// Index entries get no document path; every other id stores the given path as is.
			if(documentId   != EcDocumentId.Index) {
				item.DocumentPath  = documentPath;
			}
			
			this.Add(item);
		}
		/// <summary>
		/// 指定したパスに一致する要素を削除します。
		/// </summary>
		/// <param name="indexPath">インデックスのパス</param>
		/// <param name="documentPath">文書のパス</param>
		/// <returns>一致した要素。見つからないならnull</returns>
		public IcItem Remove(string indexPath, string documentPath) {
		  string targetIndexPath  = indexPath;
		  string targetDocumentPath  = documentPath;
			
			CgStringUtil.IsEmpty(targetIndexPath);
			CgStringUtil.IsEmpty(targetDocumentPath);
			
			// Find returns the first match only, so with duplicates one call removes one item; the
			// removed item, or null, is returned.
			IcItem item = this.Find(targetIndexPath, targetDocumentPath);
			
			if(CgInstanceUtil.IsAlived(item)) {
				this.Remove(item);
			}
			
			return item;
		}
		/// <summary>
		/// 文書パスが一致している要素のインデックスパスの文字列を置換します。
		/// </summary>
		/// <param name="documentPath">文書のパス</param>
		/// <param name="indexPath">インデックスのパス</param>
		public void ReplaceIndexPaths(string documentPath, string indexPath) {
		  string targetIndexPath  = indexPath;
			
			CgStringUtil.IsEmpty(targetIndexPath);
			
			foreach(IcItem item in this.InnerList) {
				// Every item whose document path matches gets the new index path, not only the
				// first one.
				if(CgFileUtil.IsPathEquals(documentPath, item.DocumentPath)) {
					item.IndexPath = targetIndexPath;
				}
			}
		}
		/// <summary>
		/// 文書パスが一致している要素の文書パスの文字列を置換します
		/// </summary>
		/// <param name="oldDocumentPath">古い文書のパス</param>
		/// <param name="newDocumentPath">新しい文書のパス</param>
		public void ReplaceDocumentPaths(string oldDocumentPath, string newDocumentPath) {
			// Every matching item is renamed, so duplicates of the old path all move to the new
			// one.
			foreach(IcItem item in this.InnerList) {
			  string targetDocumentPath  = oldDocumentPath;
				if(CgFileUtil.IsPathEquals(targetDocumentPath, item.DocumentPath)) {
					item.DocumentPath = newDocumentPath;
				}
			}
		}
		/// <summary>
		/// 指定した文書のパスと一致する要素を含んでいるかどうかを検査します。
		/// </summary>
		/// <param name="documentPath">文書のパス</param>
		/// <returns>文書パスが一致するならtrue。そうでないならfalse</returns>
		public bool Contains(string documentPath) {
			// Looks at document paths only; the index path plays no part.
			foreach(IcItem item in this.InnerList) {
				if(CgFileUtil.IsPathEquals(documentPath, item.DocumentPath)) {
				  return true;
				}
			}
			return false;
		}
		
		private void InitializeInstance() {
		}
		private void CloneInstance(CcItemCollection source) {
			foreach(IcItem item in source.InnerList) {
				this.InnerList.Add((IcItem)item.Clone());
			}
		}
		
		/// <summary>
		/// Linear scan that returns the first item whose index path and document path both match
		/// under IsPathEquals, or null if none does.
		/// </summary>
		private IcItem Find(string indexPath, string documentPath) {
		  string targetIndexPath     = indexPath;
		  string targetDocumentPath  = documentPath;
			
			CgStringUtil.IsEmpty(targetIndexPath);
			CgStringUtil.IsEmpty(targetDocumentPath);
			
			foreach(IcItem item in this.InnerList) {
				if(this.IsPathEquals(targetIndexPath   , item.IndexPath)
				&& this.IsPathEquals(targetDocumentPath, item.DocumentPath)) {
					return item;
				}
			}
			return null;
		}
		
		/// <summary>
		/// An empty first path matches only an empty second path, for example ("", "") gives true
		/// and ("", "a.xml") gives false; otherwise the comparison goes to CgFileUtil.IsPathEquals.
		/// </summary>
		private bool IsPathEquals(string path1, string path2) {
		  string targetPath1 = path1;
		  string targetPath2 = path2;
			
			CgStringUtil.IsEmpty(targetPath1);
			CgStringUtil.IsEmpty(targetPath2);
			
			if(CgStringUtil.IsEmpty(targetPath1)) {
				return CgStringUtil.IsEmpty(targetPath2);
			}
			return CgFileUtil.IsPathEquals(targetPath1, targetPath2);
		}
	}
}
