using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns
{
	/// <summary>
	/// EnWbsKind 열거형입니다.
	/// </summary>
	public enum EnWbsKind
	{
		/// <summary>
		/// 번호
		/// </summary>
		No,

		/// <summary>
		/// 명칭
		/// </summary>
		Name,

		/// <summary>
		/// 담당자
		/// </summary>
		Member
	}

	/// <summary>
	/// InWbsBodyColumn 인터페이스입니다.
	/// </summary>
	public interface InWbsBodyColumn : InWbsColumn, IgColumn, ICloneable
	{
		#region 속성

		/// <summary>
		/// WBS 종류를 가져오거나 설정합니다.
		/// </summary>
		EnWbsKind WbsKind { get; set; }

		#endregion
	}
}
