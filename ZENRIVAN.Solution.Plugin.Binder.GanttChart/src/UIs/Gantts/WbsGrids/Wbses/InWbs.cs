using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.Wbses
{
	/// <summary>
	/// InWbs 인터페이스입니다.
	/// </summary>
	public interface InWbs : IgDisposable
	{
		#region 속성

		/// <summary>
		/// 소유 업무를 구합니다.
		/// </summary>
		InTask OwnerTask { get; }

		/// <summary>
		/// 명칭을 가져오거나 설정합니다.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// 담당자를 가져오거나 설정합니다.
		/// </summary>
		string Member { get; set; }

		#endregion

		#region 메서드

		// Clone () 메서드입니다.
		InWbs Clone(InTask ownerTask);

		#endregion
	}
}
