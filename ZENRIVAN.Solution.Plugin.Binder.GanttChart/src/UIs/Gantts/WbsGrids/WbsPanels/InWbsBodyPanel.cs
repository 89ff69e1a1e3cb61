/*
 * Declares the WBS grid's body panel, a grid body panel that also runs commands and adds columns
 * by WBS kind.
 */
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels
{
	/// <summary>
	/// InWbsBodyPanel 인터페이스입니다.
	/// </summary>
	public interface InWbsBodyPanel : IgBodyPanel, IgCommandExecutable
	{
		#region Column

		/// <summary>
		/// Adds a column for the given kind (No, Name or Member) and returns it as a body column.
		/// </summary>
		InWbsBodyColumn AddColumn(EnWbsKind wbsKind);

		#endregion
	}
}
