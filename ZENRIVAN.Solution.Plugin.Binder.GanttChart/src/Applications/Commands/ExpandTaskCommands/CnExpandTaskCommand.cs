/*
 * Toggles the expanded state of one WBS row in a Gantt chart as an undoable command. On execution
 * it takes the row under the mouse-down cell and records that row index, the prior expanded flag
 * and a clone of the document's Current before changing anything. It then shows or hides the row's
 * descendants in both the WBS grid and the bar grid and clones Current again as the redo snapshot.
 * Undo and redo reapply row visibility from the stored flag and replace the document's Current
 * with a fresh clone of the matching snapshot. Descendants that sit under a collapsed child are
 * left out, so they stay hidden when an ancestor expands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Expanders;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Cells;

using ZENRIVAN.Solution.Common.Framework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools.ExpandTaskMouseTools;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ExpandTaskCommands
{
    /// <summary>
    /// ExpandTask class.
    /// </summary>
    public class CnExpandTaskCommand : AcCommand
    {
        #region Constants
        /// <summary>
        /// Undo/redo label. {0} receives taskIndex + 1, so the row at index 2 is labeled No.3.
        /// </summary>
        private const string _FORMAT_UNDOREDO = "\"No.{0}\" タスク表示・非表示";
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public CnExpandTaskCommand()
        {
            InitializeInstance();
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~CnExpandTaskCommand()
        {
            Dispose(false);
        }
        #endregion

        #region Event processes
 
        #endregion

        #region Overrideds

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                //────────────────────
                // Termination of user instance.
                //────────────────────
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Command executant control.
        /// </summary>
        private InGanttChart Executant
        {
            // The request's executant must implement InGanttChart, or this cast throws.
            get { return (InGanttChart)CommandRequest.Executant; }
        }
        /// <summary>
        /// WbsGrid.
        /// </summary>
        private InWbsGrid WbsGrid
        {
            get { return Executant.WbsGrid; }
        }
        /// <summary>
        /// BarGrid.
        /// </summary>
        private InBarGrid BarGrid
        {
            get { return Executant.BarGrid; }
        }
        /// <summary>
        /// WbsGanttChart Form.
        /// </summary>
        private Form ExecutantOwnerForm
        {
            get { return ((InGanttChart)CommandRequest.Executant).OwnerMdiChildForm.AsForm; }
        }
        /// <summary>
        /// WbsGanttChart document.
        /// </summary>
        private InGanttChartDocument Document
        {
            get
            {
                // Both Document and MouseTool cast the same CommandArgs object, so that object
                // must implement both IgCommandDocumentArgs and IgCommandMouseToolArgs.
                var commandArgs = (ZENRIVAN.General.WinFramework.Applications.Commands.IgCommandDocumentArgs)CommandRequest.CommandArgs;
                return (InGanttChartDocument)commandArgs.Document;
            }
        }
        /// <summary>
        /// The document's live state. ExpandTask writes the expanded and visible flags into it, and
        /// the undo and redo snapshots are clones of it.
        /// </summary>
        private InCurrent Current
        {
            get { return Document.Current; }
        }
        /// <summary>
        /// Stored to UndoRedo.
        /// </summary>
        private InExpandTaskStored Stored
        {
            // Cast of the CnExpandTaskStored created in InitializeInstance.
            get { return (InExpandTaskStored)UndoRedoStored; }
        }
        /// <summary>
        /// WbsMouseTool.
        /// </summary>
        private InExpandTaskMouseTool MouseTool
        {
            get
            {
                var commandArgs = (ZENRIVAN.General.WinFramework.Applications.Commands.IgCommandMouseToolArgs)CommandRequest.CommandArgs;
                return (InExpandTaskMouseTool)commandArgs.MouseTool;
            }
        }
        #endregion

        #region Virtual routine methods
        /// <summary>
        /// Running execution of command.
        /// </summary>
        protected override void RunExecutionCore()
        {
            // The same index addresses WBS grid rows, bar grid rows and Current.Tasks, so these
            // three must stay aligned row for row.
            int taskIndex = MouseTool.DownCell.OwnerRow.Index;
            // Column 1 holds the expander cell. Execution, undo, redo and ExpandTask all read or
            // set the Expander on this column.
            int columnIndex = 1;
            IgCell cell = WbsGrid.BodyPanel.Rows[taskIndex].Cells[columnIndex];
            bool isExpanded = cell.Expander.IsExpanded;

            UndoRedoText = string.Format(_FORMAT_UNDOREDO, taskIndex + 1);

            //────────────────────────────
            // UndoRedo stored of oldData
            //────────────────────────────
            StoreByOld(taskIndex, isExpanded);
            //────────────────────────────
            // WbsGrid make expand and all child row show
            //────────────────────────────
            bool success = ExpandTask(taskIndex, !isExpanded);
            // ExpandTask always returns true here, so the Canceled branch does not run while
            // that holds.
            if (success) // Whether has expanded data or none.
            {
                //────────────────────────────
                // UndoRedo stored of newData
                //────────────────────────────
                StoreByNew();
            }
            else
            {
                //────────────────────────
                // Result of command start once again.
                //────────────────────────
                CommandResult = EgCommandResult.Canceled;
            }
        }
        /// <summary>
        /// Running undo of command.
        /// </summary>
        protected override void RunUndoCore()
        {
            //────────────────────────────
            // Return store data
            //────────────────────────────
            int taskIndex = Stored.TaskIndex;
            int columnIndex = 1;
            // IsExpanded holds the pre-command state, so undo applies it as is. Example: a row
            // that was expanded is collapsed by the command, and undo sets its descendants visible
            // again.
            bool isExpanded = Stored.IsExpanded;
            // Targets are computed from the present Current before it is replaced below. Only this
            // row's own flag differs from the snapshot, and that flag is not used by the filter,
            // so the same rows are chosen.
            InTaskCollection tasks = GetTargetTasks(taskIndex);
            foreach (var task in tasks)
            {
                // Only grid row visibility is set here. The task-level flags come back through the
                // snapshot that replaces Current below.
                WbsGrid.BodyPanel.Rows[task.Index].IsVisibled = isExpanded;
                BarGrid.BodyPanel.Rows[task.Index].IsVisibled = isExpanded;
            }
            tasks.Clear();
            tasks = null;
            var cell = WbsGrid.BodyPanel.Rows[taskIndex].Cells[columnIndex];
            cell.Expander.IsExpanded = isExpanded;
            // A clone is handed to the document so the stored snapshot itself remains intact for
            // repeated undo/redo cycles.
            Document.ReplaceCurrent(((InCurrentStored)Stored).OldCurrent.Clone(Document));
            WbsGrid.Redraw(true);
            BarGrid.Redraw(true);
        }
        /// <summary>
        /// Running redo of command.
        /// </summary>
        protected override void RunRedoCore()
        {
            //────────────────────────────
            // Return store data
            //────────────────────────────
            int taskIndex = Stored.TaskIndex;
            int columnIndex = 1;
            // Redo reapplies the command's result, which is the inverse of the stored pre-command
            // flag.
            bool isExpanded = !Stored.IsExpanded;
            InTaskCollection tasks = GetTargetTasks(taskIndex);
            foreach (var task in tasks)
            {
                WbsGrid.BodyPanel.Rows[task.Index].IsVisibled = isExpanded;
                BarGrid.BodyPanel.Rows[task.Index].IsVisibled = isExpanded;
            }
            tasks.Clear();
            tasks = null;
            var cell = WbsGrid.BodyPanel.Rows[taskIndex].Cells[columnIndex];
            cell.Expander.IsExpanded = isExpanded;
            Document.ReplaceCurrent(((InCurrentStored)Stored).NewCurrent.Clone(Document));
            WbsGrid.Redraw(true);
            BarGrid.Redraw(true);
        }
        #endregion

        #region Instance methods

        /// <summary>
        /// Initializing user instance.
        /// </summary>
        private void InitializeInstance()
        {
            UseWaitCursor = false;
            CanUndoRedo = true;
            // One stored record is created per command instance, and Stored casts it back.
            UndoRedoStored = new CnExpandTaskStored();
        }
        /// <summary>
        /// Terminating user instance.
        /// </summary>
        private void TerminateInstance()
        {
        }
        /// <summary>
        /// Sets visibility on both grids and on each task object, then updates the expander and the
        /// task's IsExpanded in Current. Returns true in every path.
        /// </summary>
        private bool ExpandTask(int taskIndex, bool isExpanded)
        {
            InTaskCollection tasks = GetTargetTasks(taskIndex);
            foreach (var task in tasks)
            {
                WbsGrid.BodyPanel.Rows[task.Index].IsVisibled = isExpanded;
                BarGrid.BodyPanel.Rows[task.Index].IsVisibled = isExpanded;
                // The task model is updated as well as the grid rows, so the redo snapshot taken
                // afterwards captures the new visibility.
                task.IsVisibled = isExpanded;
            }
            tasks.Clear();
            tasks = null;
            int columnIndex = 1;
            var cell = WbsGrid.BodyPanel.Rows[taskIndex].Cells[columnIndex];
            cell.Expander.IsExpanded = isExpanded;
            Current.Tasks[taskIndex].IsExpanded = isExpanded;

            var activeCell = WbsGrid.BodyPanel.ActiveCell;
            int activeColumnIndex = 1;
            // The active cell moves to the toggled row and keeps its column when one exists.
            // Example: active cell at row 10, column 3, toggle row 4, and the active cell becomes
            // row 4, column 3. With no active cell, column 1 is used.
            if (CgInstanceUtil.IsAlived(activeCell))
            {
                activeColumnIndex = activeCell.OwnerColumn.Index;
            }
            WbsGrid.BodyPanel.ActiveCell = WbsGrid.BodyPanel.Rows[taskIndex].Cells[activeColumnIndex];
            WbsGrid.Redraw(true);
            BarGrid.Redraw(true);
            //────────────────────────────
            // Return result of processing
            //────────────────────────────
            return true;
        }
        /// <summary>
        /// Returns the descendants of taskIndex, minus those below any collapsed descendant.
        /// Example: A has B (collapsed, child C) and D (expanded, child E). GetChildTasks(A) yields
        /// {B, C, D, E}; C is removed, and the result is {B, D, E}.
        /// </summary>
        private InTaskCollection GetTargetTasks(int taskIndex)
        {
            InTaskCollection tasks = Current.GetChildTasks(taskIndex);
            // The collection returned by GetChildTasks is filtered in place.
            DeleteUnexpandedTask(taskIndex, tasks);
            return tasks;
        }
        /// <summary>
        /// Walks the direct children recursively. For a collapsed child, it removes that child's
        /// descendants but keeps the child itself, because the child's own row is still shown under
        /// its expanded parent.
        /// </summary>
        private void DeleteUnexpandedTask(int taskIndex, InTaskCollection tasks)
        {
            InTaskCollection taskChilds = Current.GetDirectChildTasks(taskIndex);
            foreach (var taskChild in taskChilds)
            {
                if (!taskChild.IsExpanded)
                {
                    InTaskCollection links = Current.GetChildTasks(taskChild.Index);
                    foreach (var link in links)
                    {
                        // The check skips descendants already removed or never present.
                        if (tasks.Contains(link))
                        {
                            tasks.Remove(link);
                        }
                    }
                    links.Clear();
                    links = null;
                    // Recursion is skipped here because this child's whole subtree has already
                    // been removed.
                    continue;
                }
                // Expanded children are descended into, so collapsed nodes at any depth are found.
                DeleteUnexpandedTask(taskChild.Index, tasks);
            }
            taskChilds.Clear();
            taskChilds = null;
        }
        private void StoreByOld(int taskIndex, bool isExpanded)
        {
            //────────────────────────────
            // Set command parameters.
            //────────────────────────────
            Stored.TaskIndex = taskIndex;
            // This is the flag before the toggle; redo uses its inverse.
            Stored.IsExpanded = isExpanded;

            //────────────────────────────
            // Create current object. Store old state.
            //────────────────────────────
            Stored.OldCurrent = Document.Current.Clone(Document);
        }
        /// <summary>
        /// Called only after ExpandTask has finished, so the snapshot holds the toggled state.
        /// </summary>
        private void StoreByNew()
        {
            //────────────────────────────
            // Create current object. Store new state.
            //────────────────────────────
            Stored.NewCurrent = Document.Current.Clone(Document);
        }
        #endregion

        #region Static methods
        #endregion
    }
}
