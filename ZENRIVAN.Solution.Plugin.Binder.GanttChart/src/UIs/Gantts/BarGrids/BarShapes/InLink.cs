using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Polygons;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
	/// <summary>
	/// InLink 인터페이스입니다.
	/// </summary>
	public interface InLink : IgPolygon, ICloneable
	{
		#region 속성

		/// <summary>
		/// 업무의 색인자를 구합니다.
		/// </summary>
		int TaskIndex { get; set; }

		/// <summary>
		/// 목적 표시행을 구합니다.
		/// </summary>
		InPlan DestinationPlan { get; }

		#endregion

		#region 메서드

		// Clone () 메서드입니다.
		InLink Clone(InPlan ownerPlan);

		/// <summary>
		/// 좌표를 계산합니다.
		/// </summary>
		void CalculatePoints();

		#endregion
	}


	/// <summary>
	/// InLinkCollection 인터페이스입니다.
	/// </summary>
	public interface InLinkCollection : IgList<InLink>
	{
		#region 메서드

		// Clone () 메서드입니다.
		InLinkCollection Clone(InPlan ownerPlan);

		#endregion
	}
}
