namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	/// <summary>
	/// 内部ファイル項目ノードインタフェースです。
	/// </summary>
	public interface IcInternalFileItemNode : IcFileItemNode {
	}
}
