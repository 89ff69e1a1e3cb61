#region NameSpaces

using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments {
	/// <summary>
	/// プロジェクトクラス
	/// </summary>
	public class CcProject : AgDisposable, IcProject {
		#region Variables

		/// <summary>
		/// プロジェクトドキュメントパス
		/// </summary>
		private string _documentPath;

		#endregion

		#region Constructions&Destructor

		/// <summary>
		/// 唯一のコンストラクタ
		/// </summary>
		public CcProject() {
			//インスタンス初期化
			InitializeInstance();
		}

		/// <summary>
		/// クローンコンストラクタ
		/// </summary>
		/// <param name="source">コピー元</param>
		protected CcProject(CcProject source) {
			//インスタンス複製
			CloneInstance(source);
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcProject() {
			Dispose(false);
		}

		/// <summary>
		/// 解放処理
		/// </summary>
		/// <param name="disposing">true 明示された解放 ， false ファイナライザからの解放</param>
		protected override void DisposeCore(bool disposing) {
			if (disposing == true) {
				//インスタンス消去
				TerminateInstance();
			}

			//基本クラスの解放処理
			base.DisposeCore(disposing);
		}

		#endregion

		#region IcProject メンバ

		/// <summary>
		/// プロジェクトドキュメントパス
		/// </summary>
		public string DocumentPath {
			// Returns "" on a new instance and null after explicit disposal, since
			// TerminateInstance clears the field.
			get { return _documentPath; }
			// The value is stored as given, with no trimming or path check, and null is accepted.
			set {
				//設定
				string documentPath = value;

				//更新
				_documentPath = documentPath;
			}
		}

		#endregion

		#region ICloneable メンバ

		/// <summary>
		/// クローン生成
		/// </summary>
		/// <returns>クローン</returns>
		public object Clone() {
			//クローンの生成
			CcProject newInstance = new CcProject(this);

			// The clone holds the same path string; strings are immutable, so later changes to
			// either project do not reach the other.
			return newInstance;
		}

		#endregion

		#region Privates

		/// <summary>
		/// インスタンス初期化
		/// </summary>
		private void InitializeInstance() {
			//データの初期化
			_documentPath = "";
		}

		/// <summary>
		/// インスタンス複製
		/// </summary>
		/// <param name="source">コピー元</param>
		private void CloneInstance(CcProject source) {
			//プロパティのコピー
			_documentPath = source._documentPath;
		}

		/// <summary>
		/// インスタンス消去
		/// </summary>
		private void TerminateInstance() {
			//参照を解除
			_documentPath = null;
		}

		#endregion
	}
}
