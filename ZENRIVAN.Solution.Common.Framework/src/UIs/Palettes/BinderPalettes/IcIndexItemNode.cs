namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	/// <summary>
	/// インデックス項目ノードインターフェース
	/// </summary>
	public interface IcIndexItemNode : IcItemContainerNode, IcItemNode {
		#region メソッド
		/// <summary>
		/// インデックス名が等しい
		/// </summary>
		/// <param name="name">名前</param>
		/// <returns>処理結果</returns>
		bool IsIndexNameEquals(string name);
		#endregion
	}
}
