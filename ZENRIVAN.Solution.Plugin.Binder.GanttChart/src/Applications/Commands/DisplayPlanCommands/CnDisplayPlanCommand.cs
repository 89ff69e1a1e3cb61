/*
 * Scrolls the bar grid so the active task's plan start becomes the first visible column, as an
 * undoable command. RunExecutionCore saves the active task index and the current column scroll
 * value into the undo/redo store, sets the undo text, then calls DisplayPlan, which turns the plan
 * start into a column offset from the appearance start date. Undo writes the saved scroll value
 * back, and redo runs DisplayPlan again from the saved task index. The panel, grid, chart and
 * document are all reached through CommandRequest.
 */
using System;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPlanCommands
{
	public class CnDisplayPlanCommand : ZENRIVAN.Solution.Common.Framework.Applications.Commands.AcCommand
	{
		#region Constants

		/// <summary>
		/// Undo/redo label whose {0} receives the one-based task number, so task index 4 shows as
		/// 5.
		/// </summary>
		private const string _FORMAT_UNDOREDO = "\"No.{0}\" 計画先頭表示";

		#endregion

		#region Constructors and Destructor

		public CnDisplayPlanCommand()
		{
			InitializeInstance();
		}

		~CnDisplayPlanCommand()
		{
			Dispose(false);
		}

		#endregion

		#region Dispose Methods

		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion

		#region Properties (References)

		/// <summary>
		/// The cast means the command only works when its executant is a WBS body panel; any other
		/// executant throws InvalidCastException here.
		/// </summary>
		private InWbsBodyPanel Executant
		{
			get { return (InWbsBodyPanel)CommandRequest.Executant; }
		}

		private InGanttChart GanttChart
		{
			get { return ((InWbsGrid)Executant.OwnerGrid).OwnerGanttChart; }
		}

		private InWbsGrid WbsGrid
		{
			get { return GanttChart.WbsGrid; }
		}

		private InBarGrid BarGrid
		{
			get { return GanttChart.BarGrid; }
		}

		private System.Windows.Forms.Form ExecutantOwnerForm
		{
			get { return ((IcFileItemMdiChildUserControl)GanttChart).OwnerMdiChildForm.AsForm; }
		}

		private ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents.InGanttChartDocument Document
		{
			get
			{
				// The command args must carry a Gantt chart document, or one of the two casts
				// throws.
				return (InGanttChartDocument)((IgCommandDocumentArgs)CommandRequest.CommandArgs).Document;
			}
		}

		private ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents.InCurrent Current
		{
			get { return Document.Current; }
		}

		private InDisplayPlanStored Stored
		{
			get { return (InDisplayPlanStored)UndoRedoStored; }
		}

		#endregion

		#region Overrides (AcCommand)

		protected override void RunExecutionCore()
		{
			bool result = GanttChart.IsExistsActiveTask;
			if(result)
			{
				int taskIndex = GanttChart.ActiveTaskIndex;
				// Stored before DisplayPlan moves the grid; storing afterwards would save the new
				// position and undo would have nothing to restore.
				Store(taskIndex);
				UndoRedoText = string.Format(_FORMAT_UNDOREDO, taskIndex + 1);
				result = DisplayPlan(taskIndex);
			}

            if (result)
            {
                BarGrid.Redraw(false);
            }
            else
            {
                // Marked Canceled when no task is active or the grid is already at the plan
                // start, so nothing is recorded as a change.
                CommandResult = EgCommandResult.Canceled;
            }
		}

		protected override void RunUndoCore()
		{
			// The grid is only written and redrawn when its position differs from the saved one,
			// so nothing happens if it already sits there.
			int columnScrollValue = BarGrid.ColumnScrollValue;
			int storedColumnScrollValue = Stored.ColumnScrollValue;

			if(columnScrollValue != storedColumnScrollValue)
			{
				BarGrid.ColumnScrollValue = storedColumnScrollValue;
				BarGrid.Redraw(false);
			}
		}

		protected override void RunRedoCore()
		{
			int taskIndex = Stored.TaskIndex;
			int columnScrollValue = Stored.ColumnScrollValue;

			// Redo recomputes the target from the saved task index and the current document rather
			// than replaying a saved position, and skips the redraw when the grid is already
			// there.
			bool result = DisplayPlan(taskIndex);

			if(result)
			{
				BarGrid.Redraw(false);
			}
		}

		#endregion


		#region Initializing and Terminating Methods (Instances)

		private void InitializeInstance()
		{
			UseWaitCursor = false;
			CanUndoRedo = true;

			UndoRedoStored = new CnDisplayPlanStored();
		}

		private void TerminateInstance()
		{
		}

		#endregion

		#region Utility Methods

		/// <summary>
		/// Returns true only when it moved the grid. The offset is the whole-day gap between the
		/// plan start and the appearance start: a plan starting 10 days after the chart start gives
		/// column 10, one 3 days before gives -3, and 9 days 20 hours gives 9 because TimeSpan.Days
		/// drops the partial day.
		/// </summary>
		private bool DisplayPlan(int taskIndex)
		{
			InPlan plan = Current.Tasks[taskIndex].Bar.Plan;

			#region Calculate ColumnScrollValue

			DateTime planDate = plan.StartDate;
			DateTime startDate = Document.Appearance.StartDate;

			TimeSpan ts = planDate.Subtract(startDate);

			int columnScrollValue = 0;

			EnDisplayMode displayMode = Document.Appearance.DisplayMode;

			// Only Day mode computes an offset; every other display mode keeps 0 and so targets
			// the first column.
			switch(displayMode)
			{
				case EnDisplayMode.Day:
				{
					columnScrollValue = ts.Days;
				}
				break;
			}

			int barColumnScrollValue = BarGrid.ColumnScrollValue;
			bool result = barColumnScrollValue != columnScrollValue;

			if (result)
			{
				BarGrid.ColumnScrollValue = columnScrollValue;
			}
			#endregion

			return result;
		}

		private void Store(int taskIndex)
		{
			Stored.TaskIndex = taskIndex;
			Stored.ColumnScrollValue = BarGrid.ColumnScrollValue;
		}

		#endregion
	}
}
