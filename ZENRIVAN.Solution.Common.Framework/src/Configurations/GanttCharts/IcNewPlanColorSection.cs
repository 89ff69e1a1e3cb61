namespace ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts {
	using System.Drawing;
	using ZENRIVAN.General.ComFramework.Configurations;

	
	/// <summary>
	/// カラーセクションインターフェース
	/// </summary>
	public interface IcNewPlanColorSection : IgSection {
		#region 通常タスクのプロパティ

		/// <summary>
		/// 標準通常線色
		/// </summary>
		Color DefaultNormalLineColor { get; }

		/// <summary>
		/// 通常線色
		/// </summary>
		Color NormalLineColor { get; set; }

		/// <summary>
		/// 標準通常塗り色
		/// </summary>
		Color DefaultNormalFillColor { get; }

		/// <summary>
		/// 通常塗り色
		/// </summary>
		Color NormalFillColor { get; set; }

		#endregion


		#region 完了タスクのプロパティ

		/// <summary>
		/// 標準完了線色
		/// </summary>
		Color DefaultProgressLineColor { get; }

		/// <summary>
		/// 完了線色
		/// </summary>
		Color ProgressLineColor { get; set; }

		/// <summary>
		/// 標準完了塗り色
		/// </summary>
		Color DefaultProgressFillColor { get; }

		/// <summary>
		/// 完了塗り色
		/// </summary>
		Color ProgressFillColor { get; set; }

		/// <summary>
		/// 標準完了率色
		/// </summary>
		Color DefaultProgressRateColor { get; }

		/// <summary>
		/// 完了率色
		/// </summary>
		Color ProgressRateColor { get; set; }
		#endregion


		#region グループタスクのプロパティ

		/// <summary>
		/// 標準グループ線色
		/// </summary>
		Color DefaultGroupLineColor { get; }

		/// <summary>
		/// グループ線色
		/// </summary>
		Color GroupLineColor { get; set; }

		/// <summary>
		/// 標準グループ塗り色
		/// </summary>
		Color DefaultGroupFillColor { get; }

		/// <summary>
		/// グループ塗り色
		/// </summary>
		Color GroupFillColor { get; set; }
		#endregion


		#region マイルストーンのプロパティ

		/// <summary>
		/// 標準マイルストーン線色
		/// </summary>
		Color DefaultMilestoneLineColor { get; }

		/// <summary>
		/// マイルストーン線色
		/// </summary>
		Color MilestoneLineColor { get; set; }

		/// <summary>
		/// 標準マイルストーン塗り色
		/// </summary>
		Color DefaultMilestoneFillColor { get; }

		/// <summary>
		/// マイルストーン塗り色
		/// </summary>
		Color MilestoneFillColor { get; set; }
		#endregion


		#region リンクのプロパティ

		/// <summary>
		/// 標準リンク線色
		/// </summary>
		Color DefaultLinkLineColor { get; }

		/// <summary>
		/// リンク線色
		/// </summary>
		Color LinkLineColor { get; set; }
		#endregion
	}
}
