using System;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
	/// <summary>
	/// ドキュメント識別子列挙型です。
	/// </summary>
	public enum EcDocumentId
	{
		/// <summary>
		/// 未設定
		/// </summary>
		None,

		/// <summary>
		/// バインダー
		/// </summary>
		Binder,

		/// <summary>
		/// プロジェクト
		/// </summary>
		Project,

		/// <summary>
		/// ガントチャート
		/// </summary>
		GanttChart,

		/// <summary>
		/// フォルダビュー
		/// </summary>
		FolderView,

		/// <summary>
		/// 外部ファイル
		/// </summary>
		External,

		/// <summary>
		/// インデックス
		/// </summary>
		Index
	}
}
