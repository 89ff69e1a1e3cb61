namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	using System.Collections.Generic;
	using ZENRIVAN.General.ComFramework.Files;
	using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
	using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
	

	/// <summary>
	/// バインダパレットノードインターフェース
	/// </summary>
	public interface IcBinderPaletteNode : IgDisposableTreeNode {
		#region プロパティ
		/// <summary>
		/// バインダードノード
		/// </summary>
		IcBinderNode BinderNode { get; }

		/// <summary>
		/// プロジェクトノード
		/// </summary>
		IcProjectNode ProjectNode { get; }

		/// <summary>
		/// 親のバインダパレットノード
		/// </summary>
		IcBinderPaletteNode ParentNode { get; }

		/// <summary>
		/// 子のバインダパレットノードリスト
		/// </summary>
		List<IcBinderPaletteNode> ChildNodes { get; }

		/// <summary>
		/// 有効である
		/// </summary>
		bool IsValid { get; }

		/// <summary>
		/// 追加できる
		/// </summary>
		bool CanAdd { get; }

		/// <summary>
		/// 削除できる
		/// </summary>
		bool CanRemove { get; }

		/// <summary>
		/// 複製できる
		/// </summary>
		bool CanDuplicate { get; }

		/// <summary>
		/// 消去できる
		/// </summary>
		bool CanDelete { get; }

		/// <summary>
		/// ドラッグできる
		/// </summary>
		bool CanDrag { get; }

		/// <summary>
		/// 名前を変更できる
		/// </summary>
		bool CanRename { get; }

		/// <summary>
		/// 名前を変更している
		/// </summary>
		bool IsRenaming { get; set; }

		/// <summary>
		/// ドキュメントがある
		/// </summary>
		bool HasDocument { get; }

		/// <summary>
		/// セーブできる
		/// </summary>
		bool CanSave { get; }

		/// <summary>
		/// 名前を付けてセーブできる
		/// </summary>
		bool CanSaveAs { get; }

		/// <summary>
		/// ドキュメントID
		/// </summary>
		EcDocumentId DocumentId { get; }

		/// <summary>
		/// ドキュメントのディレクトリ
		/// </summary>
		string DocumentDirectory { get; }

		/// <summary>
		/// ドキュメントファイル名
		/// </summary>
		string DocumentFileName { get; }

		/// <summary>
		/// ドキュメントベースファイル名
		/// </summary>
		string DocumentBaseName { get; }

		/// <summary>
		/// 複製ドキュメントのパス
		/// </summary>
		string DuplicateDocumentPath { get; }
		#endregion


		#region メソッド
		/// <summary>
		/// ノードをリフレッシュする
		/// </summary>
		void RefreshNode();

		/// <summary>
		/// ノードを追加する
		/// </summary>
		/// <param name="node">ノード</param>
		void AddNode(IcBinderPaletteNode node);

		/// <summary>
		/// ノードをクリアする
		/// </summary>
		void ClearNode();

		/// <summary>
		/// ノードをソートする
		/// </summary>
		void SortNode();

		/// <summary>
		/// ノードを削除する
		/// </summary>
		void RemoveNode();

		/// <summary>
		/// ノードを移動できる
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns>処理結果</returns>
		bool CanMove(IcBinderPaletteNode node);

		/// <summary>
		/// ノードを移動する
		/// </summary>
		/// <param name="node">ノード</param>
		void MoveNode(IcBinderPaletteNode node);

		/// <summary>
		/// 名前を検証する
		/// </summary>
		/// <param name="name">名前</param>
		/// <returns>検証後の名前</returns>
		string ValidateName(string name);

		/// <summary>
		/// 名前を変更する
		/// </summary>
		/// <param name="oldName">古い名前</param>
		/// <param name="newName">新しい名前</param>
		void RenameNode(string oldName, string newName);

		/// <summary>
		/// ドキュメントパスが等しい
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>処理結果</returns>
		bool IsDocumentPathEquals(string path);

		/// <summary>
		/// ドキュメントを保存する
		/// </summary>
		/// <param name="handler">パス検証ハンドラ</param>
		/// <param name="isOverwrite">上書きする</param>
		/// <returns>名前を付けて保存フラグ</returns>
		bool SaveDocument(PathValidationHandler handler, bool isOverwrite);
		#endregion
	}
}
