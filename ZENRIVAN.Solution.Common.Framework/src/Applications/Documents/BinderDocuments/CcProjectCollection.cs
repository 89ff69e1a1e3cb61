#region NameSpaces

using System;

using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.ComFramework.Utils;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments {
	/// <summary>
	/// プロジェクト列挙クラス
	/// </summary>
	public class CcProjectCollection : AgList<IcProject>, IcProjectCollection {
		/// <summary>
		/// 唯一のコンストラクタ
		/// </summary>
		public CcProjectCollection() {
			//インスタンス初期化
			InitializeInstance();
		}

		/// <summary>
		/// クローンコンストラクタ
		/// </summary>
		/// <param name="source">コピー元</param>
		protected CcProjectCollection(CcProjectCollection source) {
			//インスタンス複製
			CloneInstance(source);
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcProjectCollection() {
		}

		#region ICloneable メンバ

		/// <summary>
		/// クローン生成
		/// </summary>
		/// <returns>クローン</returns>
		public object Clone() {
			//クローンの生成
			CcProjectCollection newInstance = new CcProjectCollection(this);

			return newInstance;
		}

		#endregion

		#region Privates

		/// <summary>
		/// インスタンス初期化
		/// </summary>
		private void InitializeInstance() {
		}

		/// <summary>
		/// インスタンス複製
		/// </summary>
		/// <param name="source">コピー元</param>
		private void CloneInstance(CcProjectCollection source) {
			//クローンの追加
			foreach (IcProject item in source.InnerList) {
				// Each project is cloned, so changing a path in the copy leaves the source list
				// untouched.
				IcProject newItem = (IcProject)item.Clone();

				InnerList.Add(newItem);
			}
		}

		#endregion

		#region IcProjectCollection メンバ

		/// <summary>
		/// 追加
		/// </summary>
		/// <param name="documentPath">ドキュメントパス</param>
		public void Add(string documentPath) {
			//プロジェクトの設定
			IcProject item = new CcProject();
			// No duplicate check is made; adding the same path twice keeps both entries.
			item.DocumentPath = documentPath;

			//データの追加
			Add(item);
		}

		/// <summary>
		/// 削除
		/// </summary>
		/// <param name="documentPath">ドキュメントパス</param>
		public IcProject Remove(string documentPath) {
			//プロジェクトの検索
			IcProject removedItem = Find(documentPath);

			//プロジェクトの削除
			if (CgInstanceUtil.IsAlived(removedItem) == true) {
				// Only the first match found by Find is removed; a second entry with the same path
				// stays in the list.
				Remove(removedItem);
			}

			// Returns null when no project matches the path.
			return removedItem;
		}

		/// <summary>
		/// 置換
		/// </summary>
		/// <param name="oldDocumentPath">旧ドキュメントパス</param>
		/// <param name="newDocumentPath">新ドキュメントパス</param>
		public void Replace(string oldDocumentPath, string newDocumentPath) {
			//プロジェクトの入替え
			foreach (IcProject item in InnerList) {
				// Unlike Remove, every matching entry gets the new path, not just the first one.
				bool isEquals = CgFileUtil.IsPathEquals(oldDocumentPath, item.DocumentPath);

				if (isEquals == true) {
					item.DocumentPath = newDocumentPath;
				}
			}
		}

		/// <summary>
		/// 存在判定
		/// </summary>
		/// <param name="documentPath">ドキュメントパス</param>
		/// <returns>true 存在します ， false 存在しません</returns>
		public bool Contains(string documentPath) {
			//プロジェクトの検索
			IcProject item = Find(documentPath);
			bool isAlived = CgInstanceUtil.IsAlived(item);

			return isAlived;
		}

		/// <summary>
		/// 検索
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>プロジェクト</returns>
		private IcProject Find(string path) {
			//プロジェクトの検索
			foreach (IcProject item in InnerList) {
				// Paths are compared with CgFileUtil.IsPathEquals rather than plain string
				// equality, and the first match wins.
				bool isEquals = CgFileUtil.IsPathEquals(path, item.DocumentPath);

				if (isEquals == true) {
					return item;
				}
			}

			return null;
		}

		#endregion
	}
}
