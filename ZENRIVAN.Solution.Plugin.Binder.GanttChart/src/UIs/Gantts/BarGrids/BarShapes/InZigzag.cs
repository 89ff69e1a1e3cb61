using System;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Polygons;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
	/// <summary>
	/// InZigzag 인터페이스입니다.
	/// </summary>
	public interface InZigzag : IgPolygon, ICloneable
	{
		#region 속성

		/// <summary>
		/// 지그재그 수행 여부를 구합니다.
		/// </summary>
		bool CanZigzag { get; }

		#endregion

		#region 메서드

		// Prepare () 메서드입니다.
		void Prepare(bool isZigzag, DateTime date);

		/// <summary>
		/// 좌표를 계산합니다.
		/// </summary>
		void CalculatePoints(InPlan plan);

		#endregion
	}
}
