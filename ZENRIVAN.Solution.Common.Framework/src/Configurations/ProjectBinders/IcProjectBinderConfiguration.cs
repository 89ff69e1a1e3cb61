namespace ZENRIVAN.Solution.Common.Framework.Configurations.ProjectBinders {
	/// <summary>
	/// プロジェクトバインダコンフィグレーションインターフェース
	/// </summary>
	public interface IcProjectBinderConfiguration : IcXmlConfiguration {
		#region プロパティ
		/// <summary>
		/// フォーム位置セクション
		/// </summary>
		IcFormLocationSection FormLocationSection { get; }

		/// <summary>
		/// パレット位置セクション
		/// </summary>
		IcPaletteLocationSection PaletteLocationSection { get; }
		#endregion
	}
}
