using System.Drawing;

using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.WinGridControl.Panels;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts
{
    /// <summary>
    /// グリッドセクションインターフェースです。
    /// </summary>
    public interface IcGridSection : IgSection
	{
		/// <summary>
		/// 線のスタイルを取得／設定する
		/// </summary>
		EgLineStyle LineStyle { get; set; }

		/// <summary>
		/// 休日色を取得／設定する
		/// </summary>
		Color HolidayColor { get; set; }

		/// <summary>
		/// 初期値の休日色を取得する
		/// </summary>
		Color DefaultHolidayColor { get; }
	}
}
