namespace ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts {
	using System.Drawing;
	using ZENRIVAN.General.ComFramework.Configurations;

	
	/// <summary>
	/// ジグザグセクションインターフェース
	/// </summary>
	public interface IcZigzagSection : IgSection {
		#region プロパティ

		/// <summary>
		/// 色
		/// </summary>
		Color Color { get; set; }

		/// <summary>
		/// 標準色
		/// </summary>
		Color DefaultColor { get; }

		/// <summary>
		/// 太さ
		/// </summary>
		EcZigzagThickness Thickness { get; set; }
		#endregion
	}
}
