namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	/// <summary>
	/// 項目ノードインターフェース
	/// </summary>
	public interface IcItemNode : IcBinderPaletteNode {
		#region プロパティ
		/// <summary>
		/// 親の項目コンテナノード
		/// </summary>
		IcItemContainerNode ParentItemContainerNode { get; }
		#endregion
	}
}
