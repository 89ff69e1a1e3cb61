/*
 * Declares the WBS grid's row header panel, a grid row header panel that also runs commands and
 * adds columns by WBS kind.
 */
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels
{
	/// <summary>
	/// InWbsRowHeaderPanel 인터페이스입니다.
	/// </summary>
	public interface InWbsRowHeaderPanel : IgRowHeaderPanel, IgCommandExecutable
	{
		#region Column

		/// <summary>
		/// Adds a column for the given kind and returns it as a row header column, whose kind stays
		/// settable.
		/// </summary>
		InWbsRowHeaderColumn AddColumn(EnWbsKind wbsKind);

		#endregion
	}
}
