namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	/// <summary>
	/// 外部ファイル項目ノードインタフェースです。
	/// </summary>
	public interface IcExternalFileItemNode : IcFileItemNode {
	}
}
