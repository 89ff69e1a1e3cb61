using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns
{
	/// <summary>
	/// InWbsRowHeaderColumn 인터페이스입니다.
	/// </summary>
	public interface InWbsRowHeaderColumn : InWbsColumn, IgColumn, ICloneable
	{
		#region 속성

		/// <summary>
		/// WBS 종류를 가져오거나 설정합니다.
		/// </summary>
		EnWbsKind WbsKind { get; set; }

		#endregion
	}
}
