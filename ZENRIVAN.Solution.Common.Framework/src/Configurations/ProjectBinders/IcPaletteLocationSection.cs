namespace ZENRIVAN.Solution.Common.Framework.Configurations.ProjectBinders {
	using ZENRIVAN.General.ComFramework.Configurations;


	/// <summary>
	/// プロジェクトバインダコントロールの位置セクションインターフェース
	/// </summary>
	public interface IcPaletteLocationSection : IgSection {
		#region プロパティ
		/// <summary>
		/// バインダ幅
		/// </summary>
		int Width { get; set; }
		#endregion
	}
}
