using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools.ExpandTaskMouseTools
{
	/// <summary>
	/// InExpandTaskMouseTool 인터페이스입니다.
	/// </summary>
	public interface InExpandTaskMouseTool
	{
		#region 속성

		/// <summary>
		/// 누름 셀을 구합니다.
		/// </summary>
		InWbsBodyCell DownCell { get; }

		#endregion
	}
}
