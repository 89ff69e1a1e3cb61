using System;
using System.Drawing;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Polygons;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.Bars;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
	/// <summary>
	/// InPlan 인터페이스입니다.
	/// </summary>
	public interface InPlan : IgPolygon, ICloneable
	{
		#region 속성

		/// <summary>
		/// 소유 막대가 유효한지 여부를 구합니다.
		/// </summary>
		bool IsValidOwnerBar { get; }

		/// <summary>
		/// 소유 막대를 구합니다.
		/// </summary>
		InBar OwnerBar { get; }

		/// <summary>
		/// 표시행 타입을 구합니다.
		/// </summary>
		EnPlanType PlanType { get; set; }

		/// <summary>
		/// 개요 표시행 여부를 구합니다.
		/// </summary>
		bool IsGroup { get; }

		/// <summary>
		/// 일반 표시행 여부를 구합니다.
		/// </summary>
		bool IsNormal { get; }

		/// <summary>
		/// 이정표 표시행 여부를 구합니다.
		/// </summary>
		bool IsMilestone { get; }

		/// <summary>
		/// 시작 일자를 구합니다.
		/// </summary>
		DateTime StartDate { get; set; }

		/// <summary>
		/// 시작 일자 셀을 구합니다.
		/// </summary>
		InBarBodyCell StartDateCell { get; }

		/// <summary>
		/// 종료 일자를 구합니다.
		/// </summary>
		DateTime EndDate { get; set; }

		/// <summary>
		/// 종료 일자 셀을 구합니다.
		/// </summary>
		InBarBodyCell EndDateCell { get; }

		/// <summary>
		/// 좌표 계산 여부를 구합니다.
		/// </summary>
		bool IsPointsCalculated { get; }

		/// <summary>
		/// 진척률 도형을 구합니다.
		/// </summary>
		InProgress Progress { get; }

		/// <summary>
		/// 진척률 그림 여부를 구합니다.
		/// </summary>
		bool IsDrawProgress { get; set; }

		/// <summary>
		/// 선형 집합을 구합니다.
		/// </summary>
		InLinkCollection Links { get; }

		/// <summary>
		/// 일반 표시행의 영역을 구합니다.
		/// </summary>
		RectangleF NormalArea { get; }

		/// <summary>
		/// 이정표 표시행의 영역을 구합니다.
		/// </summary>
		RectangleF MilestoneArea { get; }

		/// <summary>
		/// 일반 선 색상을 가져오거나 설정합니다.
		/// </summary>
		Color NormalLineColor { get; set; }

		/// <summary>
		/// 일반 채움 색상을 가져오거나 설정합니다.
		/// </summary>
		Color NormalFillColor { get; set; }

		/// <summary>
		/// 개요 선 색상을 가져오거나 설정합니다.
		/// </summary>
		Color GroupLineColor { get; set; }

		/// <summary>
		/// 개요 채움 색상을 가져오거나 설정합니다.
		/// </summary>
		Color GroupFillColor { get; set; }

		/// <summary>
		/// 이정표 선 색상을 가져오거나 설정합니다.
		/// </summary>
		Color MilestoneLineColor { get; set; }

		/// <summary>
		/// 이정표 채움 색상을 가져오거나 설정합니다.
		/// </summary>
		Color MilestoneFillColor { get; set; }

		#endregion

		#region 메서드

		#region Clone

		// Clone () 메서드입니다.
		InPlan Clone(InBar ownerBar);

		#endregion

		#region AddLink

		/// <summary>
		/// 선형을 추가합니다.
		/// </summary>
		InLink AddLink();

		#endregion

		#region RemoveLink

		/// <summary>
		/// 표시행으로 끌어오는 선형을 제거합니다.
		/// </summary>
		bool RemoveLink(InPlan plan);

		/// <summary>
		/// 표시행에 포함된 모든 선형을 제거합니다.
		/// </summary>
		bool RemoveLinks();

		#endregion

		/// <summary>
		/// 좌표를 계산합니다.
		/// </summary>
		void CalculatePoints();

		#endregion
	}
}
