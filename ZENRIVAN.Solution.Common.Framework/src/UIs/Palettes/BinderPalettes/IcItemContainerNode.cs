namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	/// <summary>
	/// 項目コンテナノードインターフェース
	/// </summary>
	public interface IcItemContainerNode : IcBinderPaletteNode {
		#region プロパティ
		/// <summary>
		/// インデックスパス
		/// </summary>
		string IndexPath { get; }

		/// <summary>
		/// 新しいインデックス名
		/// </summary>
		string NewIndexName { get; }
		#endregion


		#region メソッド
		/// <summary>
		/// インデックス項目ノードを取得する
		/// </summary>
		/// <param name="indexName">インデックス名</param>
		/// <returns>インデックス項目ノード</returns>
		IcIndexItemNode GetIndexItemNode(string indexName);
		#endregion
	}
}
