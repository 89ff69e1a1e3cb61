using ZENRIVAN.General.ComFramework.Configurations;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts
{
    /// <summary>
    /// ガントチャート設定インタフェース
    /// </summary>
    public interface IcGanttChartConfiguration : IcXmlConfiguration
	{
		/// <summary>
		/// グリッドセクションを取得する
		/// </summary>
		IcGridSection GridSection { get; }

		/// <summary>
		/// 新規計画色のセクションを取得する
		/// </summary>
		IcNewPlanColorSection NewPlanColorSection { get; }

		/// <summary>
		/// ジグザグセクションを取得する
		/// </summary>
		IcZigzagSection ZigzagSection { get; }

	}
}
