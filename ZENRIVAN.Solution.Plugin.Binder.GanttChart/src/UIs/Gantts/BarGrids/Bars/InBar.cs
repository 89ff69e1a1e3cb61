using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars
{
	/// <summary>
	/// InBar 인터페이스입니다.
	/// </summary>
	public interface InBar : IgDisposable
	{
		#region 속성

		/// <summary>
		/// 소유 업무가 유효한지 여부를 구합니다.
		/// </summary>
		bool IsValidOwnerTask { get; }

		/// <summary>
		/// 소유 업무를 구합니다.
		/// </summary>
		InTask OwnerTask { get; }

		/// <summary>
		/// 소유 막대 몸체 패널을 가져오거나 설정합니다.
		/// </summary>
		InBarBodyPanel OwnerBarBodyPanel { get; set; }

		/// <summary>
		/// 소유 막대 몸체 패널이 유효한지 여부를 구합니다.
		/// </summary>
		bool IsValidOwnerBarBodyPanel { get; }

		/// <summary>
		/// 소유 막대 행 머리부 패널을 구합니다.
		/// </summary>
		InBarRowHeaderPanel OwnerBarRowHeaderPanel { get; }

		/// <summary>
		/// 표시행을 구합니다.
		/// </summary>
		InPlan Plan { get; }

		#endregion

		#region 메서드

		// Clone () 메서드입니다.
		InBar Clone(InTask ownerTask);

		#endregion
	}
}
