namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	using System.Collections.Generic;
	using System.Windows.Forms;
	using ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments;
	
	
	/// <summary>
	/// バインダノードインターフェース
	/// </summary>
	public interface IcBinderNode : IcBinderPaletteNode {
		#region プロパティ
		/// <summary>
		/// プロジェクトコレクション
		/// </summary>
		IcProjectCollection Projects { get; }

		/// <summary>
		/// プロジェクトノードリスト
		/// </summary>
		List<IcProjectNode> ProjectNodes { get; }
		#endregion
	}
}
