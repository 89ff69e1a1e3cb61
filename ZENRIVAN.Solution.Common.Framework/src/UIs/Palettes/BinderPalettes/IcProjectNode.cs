namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;


	/// <summary>
	/// プロジェクトノードインターフェース
	/// </summary>
	public interface IcProjectNode : IcItemContainerNode {
		#region プロパティ
		/// <summary>
		/// ドキュメント
		/// </summary>
		IcProjectDocument Document { get; }

		/// <summary>
		/// ドキュメントパス
		/// </summary>
		string DocumentPath { get; }

		/// <summary>
		/// 項目コレクション
		/// </summary>
		IcItemCollection Items { get; }
		#endregion
	}
}
