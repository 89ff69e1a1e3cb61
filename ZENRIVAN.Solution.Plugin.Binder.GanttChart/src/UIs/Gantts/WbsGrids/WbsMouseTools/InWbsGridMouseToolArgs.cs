using System.Windows.Forms;
using ZENRIVAN.General.WinGridControl.MouseTools;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools
{
	/// <summary>
	/// InWbsGridMouseToolArgs 인터페이스입니다.
	/// </summary>
	public interface InWbsGridMouseToolArgs : IgGridMouseToolArgs
	{
		#region 속성

		/// <summary>
		/// 상황 메뉴 스트립을 구합니다.
		/// </summary>
		ContextMenuStrip ContextMenuStrip { get; }

		#endregion
	}
}
