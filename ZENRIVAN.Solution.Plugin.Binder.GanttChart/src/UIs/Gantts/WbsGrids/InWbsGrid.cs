using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids
{
	/// <summary>
	/// InWbsGrid 인터페이스입니다.
	/// </summary>
	public interface InWbsGrid : IgGrid, IgCommandExecutable
	{
		#region 속성

		/// <summary>
		/// 소유 간트 차트를 가져오거나 설정합니다.
		/// </summary>
		InGanttChart OwnerGanttChart { get; set; }

		/// <summary>
		/// 문서를 구합니다.
		/// </summary>
		InGanttChartDocument Document { get; }

		#endregion

		#region 메서드

		/// <summary>
		/// 설정합니다.
		/// </summary>
		void Setup();

		#endregion
	}
}
