using System;
using System.Drawing;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Rectangles;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
	/// <summary>
	/// InProgress 인터페이스입니다.
	/// </summary>
	public interface InProgress : IgRectangle, ICloneable
	{
		#region 속성

		/// <summary>
		/// 그리기 영역을 구합니다.
		/// </summary>
		RectangleF DrawArea { get; }

		/// <summary>
		/// 진척율을 가져오거나 설정합니다.
		/// </summary>
		int Rate { get; set; }

		/// <summary>
		/// 진척율 그림 여부를 가져오거나 설정합니다.
		/// </summary>
		bool IsDrawRate { get; set; }

		/// <summary>
		/// 진척율 색상을 가져오거나 설정합니다.
		/// </summary>
		Color RateColor { get; set; }

		#endregion

		#region 메서드

		#region Clone

		// Clone () 메서드입니다.
		InProgress Clone(InPlan ownerPlan);

		#endregion

		/// <summary>
		/// 좌표를 계산합니다.
		/// </summary>
		void CalculatePoints(RectangleF drawArea);

		#endregion
	}
}
