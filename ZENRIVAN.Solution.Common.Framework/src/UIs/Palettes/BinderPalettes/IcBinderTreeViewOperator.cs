namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	using System.Windows.Forms;
	using System.Drawing;
	using ZENRIVAN.General.ComFramework.SubClasses.Systems;
	

	/// <summary>
	/// バインダツリービューオペレータインターフェース
	/// </summary>
	public interface IcBinderTreeViewOperator : IgDisposable {
		#region プロパティ
		/// <summary>
		/// バインダパレットノードを選択している
		/// </summary>
		bool IsSelectedNode { get; }

		/// <summary>
		/// 選択されているバインダパレットノード
		/// </summary>
		IcBinderPaletteNode SelectedNode { get; }

		/// <summary>
		/// 選択されているバインダパレットノードの名前を変更できる
		/// </summary>
		bool CanRenameSelectedNode { get; }

		/// <summary>
		/// 選択されているバインダパレットノードを名前を付けて保存できる
		/// </summary>
		bool CanSaveAsSelectedNode { get; }

		/// <summary>
		/// 選択されているドキュメントベースファイル名
		/// </summary>
		string SelectedDocumentBaseName { get; }

		/// <summary>
		/// バインダーノードが存在する
		/// </summary>
		bool IsExistsBinderNode { get; }

		/// <summary>
		/// バインダーノード
		/// </summary>
		IcBinderNode BinderNode { get; }

		/// <summary>
		/// プロジェクトノードを追加できる
		/// </summary>
		bool CanAddProjectNode { get; }

		/// <summary>
		/// プロジェクトノードを選択している
		/// </summary>
		bool IsSelectedProjectNode { get; }

		/// <summary>
		/// 選択されているプロジェクトノード
		/// </summary>
		IcProjectNode SelectedProjectNode { get; }

		/// <summary>
		/// プロジェクトノードが選択されていて有効である
		/// </summary>
		bool IsSelectedValidProjectNode { get; }

		/// <summary>
		/// 選択されているプロジェクトノードを削除できる
		/// </summary>
		bool CanRemoveSelectedProjectNode { get; }

		/// <summary>
		/// 項目コンテナノードを選択している
		/// </summary>
		bool IsSelectedItemContainerNode { get; }

		/// <summary>
		/// 選択されている項目コンテナノード
		/// </summary>
		IcItemContainerNode SelectedItemContainerNode { get; }

		/// <summary>
		/// 項目ノードを追加できる
		/// </summary>
		bool CanAddItemNode { get; }

		/// <summary>
		/// 項目ノードを選択している
		/// </summary>
		bool IsSelectedItemNode { get; }

		/// <summary>
		/// 選択されている項目ノード
		/// </summary>
		IcItemNode SelectedItemNode { get; }

		/// <summary>
		/// 選択されている項目ノードを削除できる
		/// </summary>
		bool CanRemoveSelectedItemNode { get; }

		/// <summary>
		/// インデックス項目ノードを選択している
		/// </summary>
		bool IsSelectedIndexItemNode { get; }

		/// <summary>
		/// 選択されているインデックス項目ノード
		/// </summary>
		IcIndexItemNode SelectedIndexItemNode { get; }

		/// <summary>
		/// ファイル項目ノードを選択している
		/// </summary>
		bool IsSelectedFileItemNode { get; }

		/// <summary>
		/// 選択されているファイル項目ノード
		/// </summary>
		IcFileItemNode SelectedFileItemNode { get; }

		/// <summary>
		/// 選択されているファイル項目ノードを複製できる
		/// </summary>
		bool CanDuplicateSelectedFileItemNode { get; }

		/// <summary>
		/// 選択されているファイル項目ノードを消去できる
		/// </summary>
		bool CanDeleteSelectedFileItemNode { get; }
		#endregion


		#region メソッド
		/// <summary>
		/// エラーを表示する
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="path">パス</param>
		void ShowError(string message, string path);

		/// <summary>
		/// 確認を表示する
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="path">パス</param>
		/// <returns>ダイアログ結果列挙</returns>
		DialogResult ShowConfirmation(string message, string path);

		/// <summary>
		/// ツリービューをクリアする
		/// </summary>
		void ClearTreeView();

		/// <summary>
		/// ポイント位置のノードを取得する
		/// </summary>
		/// <param name="point">ポイント</param>
		/// <returns>ノード</returns>
		IcBinderPaletteNode GetNodeAtPoint(Point point);

		/// <summary>
		/// すべてのノードを保存する
		/// </summary>
		void SaveAllNode();

		/// <summary>
		/// ノードをソートする
		/// </summary>
		/// <param name="node">ノード</param>
		void SortNode(IcBinderPaletteNode node);

		/// <summary>
		/// ノードを削除する
		/// </summary>
		/// <param name="node">ノード</param>
		void RemoveNode(IcBinderPaletteNode node);

		/// <summary>
		/// ノードを移動する
		/// </summary>
		/// <param name="source">移動元</param>
		/// <param name="destination">移動先</param>
		void MoveNode(IcBinderPaletteNode source, IcBinderPaletteNode destination);

		/// <summary>
		/// ノードの名前の変更を開始する
		/// </summary>
		/// <param name="node">ノード</param>
		void BeginRenameNode(IcBinderPaletteNode node);

		/// <summary>
		/// ノードの名前を変更する
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="oldName">古い名前</param>
		/// <param name="newName">新しい名前</param>
		void RenameNode(IcBinderPaletteNode node, string oldName, string newName);

		/// <summary>
		/// ノードの名前の変更を終了する
		/// </summary>
		/// <param name="node">ノード</param>
		void EndRenameNode(IcBinderPaletteNode node);

		/// <summary>
		/// 表示しているノードが存在していない
		/// </summary>
		/// <param name="documentPath">ドキュメントパス</param>
		/// <returns>処理結果</returns>
		bool IsNotExistsNode(string documentPath);

		/// <summary>
		/// ノードが表示していない
		/// </summary>
		/// <param name="node">ノード</param>
		/// <param name="documentPath">ドキュメントパス</param>
		/// <returns>処理結果</returns>
		bool IsNotExistsNode(IcBinderPaletteNode node, string documentPath);

		/// <summary>
		/// 表示しているファイル項目ノードを取得する
		/// </summary>
		/// <param name="documentPath">ドキュメントパス</param>
		/// <returns>ファイル項目ノード</returns>
		IcFileItemNode GetShowedFileItemNode(string documentPath);

		/// <summary>
		/// バインダードキュメントを追加する
		/// </summary>
		/// <param name="document">バインダードキュメント</param>
		/// <param name="isOpened">オープンする</param>
		void AddBinderNode(Applications.Documents.BinderDocuments.IcBinderDocument document, bool isOpened);

		/// <summary>
		/// プロジェクトドキュメントを追加する
		/// </summary>
		/// <param name="binderNode">バインダノード</param>
		/// <param name="document">プロジェクトドキュメント</param>
		void AddProjectNode(IcBinderNode binderNode, Applications.Documents.ProjectDocuments.IcProjectDocument document);

		/// <summary>
		/// インデックス項目ノードを追加する
		/// </summary>
		/// <param name="itemContainerNode">項目コンテナノード</param>
		void AddIndexItemNode(IcItemContainerNode itemContainerNode);

		/// <summary>
		/// ファイル項目ノードを追加する
		/// </summary>
		/// <param name="itemContainerNode">項目コンテナノード</param>
		/// <param name="documentId">ドキュメントID</param>
		/// <param name="documentPath">ドキュメントパス</param>
		void AddFileItemNode(IcItemContainerNode itemContainerNode, Applications.Documents.EcDocumentId documentId, string documentPath);
		#endregion
	}
}
