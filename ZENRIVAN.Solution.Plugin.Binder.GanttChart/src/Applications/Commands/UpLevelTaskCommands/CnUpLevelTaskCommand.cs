/*
 * Moves the active task in the Gantt chart's WBS grid up one outline level as an undoable command.
 * Execution finds the active task and its direct parent, saves a clone of the document's Current
 * data before changing anything, lowers the indent of the task and of the tasks GetChildTasks
 * returns for it, regroups the task and its old parent, then saves a second clone. Undo and redo
 * replace the document's Current with a clone of the matching snapshot and then reset indent and
 * expander of the grid cells from the restored task levels, so the grid matches the data. Both
 * grids are redrawn after each step.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.UpLevelTaskCommands
{
    /// <summary>
    /// xKӊKoyR}hB
    /// </summary>
    public class CnUpLevelTaskCommand : AcCommand
    {
        // -------------------------------------------------------------------
        // \z[֐
        // -------------------------------------------------------------------
        #region \z[֐

        // t[h /////////////////////////////////////////////////

        private const string _FORMAT_UNDOREDO = "\"No.{0}\" レベルアップ";

        /// <summary>
        /// RXgN^
        /// </summary>
        public CnUpLevelTaskCommand()
        {
            // Turns on undo/redo support and creates the CnUpLevelTaskStored that StoreByOld and
            // StoreByNew fill in.
            this.InitializeInstance();
        }

        /// <summary>
        /// fXgN^
        /// </summary>
        ~CnUpLevelTaskCommand()
        {
            base.Dispose(false);
        }

        /// <summary>
        /// fŊ֐iŪj
        /// </summary>
        /// <param name="disposing">éfobONςł邩</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion ///////////////////////////////////////////

        // ݒvp[eB //////////////////////////////////////////////

        #region ݒvp[eB

        /// <summary>
        /// WbqCAEgpl𓾂B
        /// </summary>
        private InWbsBodyPanel Executant
        {
            get
            {
                // The command is issued from the WBS body panel; if the request's executant is
                // anything else, this cast throws an InvalidCastException.
                return (InWbsBodyPanel)base.CommandRequest.Executant;
            }
        }

        /// <summary>
        /// Kg[g𓾂B
        /// </summary>
        private InGanttChart GanttChart
        {
            get
            {
                // Walks from the body panel to its owning WBS grid and from there to the Gantt
                // chart that owns both the WBS grid and the bar grid.
                return ((InWbsGrid)this.Executant.OwnerGrid).OwnerGanttChart;
            }
        }

        /// <summary>
        /// WbStbhOg[g𓾂B
        /// </summary>
        private InWbsGrid WbsGrid
        {
            get
            {
                return this.GanttChart.WbsGrid;
            }
        }

        /// <summary>
        /// r[gntg[g𓾂B
        /// </summary>
        private InBarGrid BarGrid
        {
            get
            {
                return this.GanttChart.BarGrid;
            }
        }

        /// <summary>
        /// K^[Q@\tH[𓾂B
        /// </summary>
        private Form ExecutantOwnerForm
        {
            get
            {
                return ((IcFileItemMdiChildUserControl)this.GanttChart).OwnerMdiChildForm.AsForm;
            }
        }

        /// <summary>
        /// LȃKg[g𓾂B
        /// </summary>
        private InGanttChartDocument Document
        {
            get
            {
                IgCommandDocumentArgs e = (IgCommandDocumentArgs)this.CommandRequest.CommandArgs;

                // The document is taken from the command arguments, which must be
                // IgCommandDocumentArgs carrying a Gantt chart document.
                return (InGanttChartDocument)e.Document;
            }
        }

        /// <summary>
        /// Lȃf[^iȂߓĂoéjB
        /// </summary>
        private InCurrent Current
        {
            get
            {
                // Read fresh on every access, so after ReplaceCurrent during undo or redo it
                // returns the replacement, not an object captured earlier.
                return this.Document.Current;
            }
        }

        /// <summary>
        /// Kf[^i𓾂B
        /// </summary>
        private InUpLevelTaskStored Stored
        {
            get
            {
                // Casts back the stored object created in InitializeInstance.
                return (InUpLevelTaskStored)this.UndoRedoStored;
            }
        }

        #endregion ///////////////////////////////////////////

        #region AcCommandmp[h

        /// <summary>
        /// ŝs
        /// </summary>
        protected override void RunExecutionCore()
        {
            // Stays false, and the command ends as Canceled, when no task is active or the active
            // task has no live direct parent.
            bool isOk = false;

            if (this.GanttChart.IsExistsActiveTask)
            {
                // Wt[^XN𓾂B
                int targetRow = this.GanttChart.ActiveTaskIndex;

                // bẼ^XN𓾂Be҂B
                InTask parentTask = this.Current.GetDirectParentTask(targetRow);
                // The old snapshot must be taken before UpLevel changes any level; taken later,
                // undo would restore data that already contains the change.
                if (CgInstanceUtil.IsAlived(parentTask))
                {
                    // bẼ^XNC
                    int parentTaskIndex = parentTask.Index;

                    // OL
                    this.StoreByOld(targetRow, parentTaskIndex);

                    // R}hratbZ[W
                    string undoRedoText = _FORMAT_UNDOREDO;
                    // The label uses the 1-based row number: active task index 4 puts No.5 into
                    // the undo/redo text.
                    this.UndoRedoText = string.Format(undoRedoText, targetRow + 1);

                    // ^XNxA
                    isOk = this.UpLevel(targetRow, parentTaskIndex);
                }
            }

            // UpLevel returns true on every path shown, so once a parent was found the new
            // snapshot is always stored.
            if (isOk)
            {
                // VL
                this.StoreByNew();
            }
            else
            {
                // L
                this.CommandResult = EgCommandResult.Canceled;
            }
        }

        /// <summary>
        /// s
        /// </summary>
        protected override void RunUndoCore()
        {
            // Vݒ
            this.Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(this.Document));

            // _EgCXV
            this.UpdateIndent(this.Stored.ParentTaskIndex);
            // Parent first, then target; each call resets Indent and expander for that row and the
            // tasks GetChildTasks returns for it, using the Level and child state of the restored
            // data.
            this.UpdateIndent(this.Stored.TargetTaskIndex);

            // gʍ`
            this.WbsGrid.BodyPanel.Redraw();
            // Both grids are redrawn so the WBS rows and the bars reflect the restored task data.
            this.BarGrid.BodyPanel.Redraw();
        }

        /// <summary>
        /// s
        /// </summary>
        protected override void RunRedoCore()
        {
            // VݒKp
            this.Document.ReplaceCurrent(this.Stored.NewCurrent.Clone(this.Document));

            // _EgCXV
            this.UpdateIndent(this.Stored.ParentTaskIndex);
            // Same resync as in undo, this time from the new snapshot.
            this.UpdateIndent(this.Stored.TargetTaskIndex);

            // gʍ`
            this.WbsGrid.BodyPanel.Redraw();
            this.BarGrid.BodyPanel.Redraw();
        }

        #endregion ///////////////////////////////////////////

        #region nh

        /// <summary>
        /// X^X̏ڂpR[hB
        /// </summary>
        private void InitializeInstance()
        {
            // Rg[h
            this.UseWaitCursor = false;
            // CanUndoRedo is set, and the stored object created next is what the Stored property
            // casts back to.
            this.CanUndoRedo = true;

            // XgA쐬
            base.UndoRedoStored = new CnUpLevelTaskStored();
        }

        /// <summary>
        /// X^X̔jpR[hB
        /// </summary>
        private void TerminateInstance()
        {
        }

        /// <summary>
        /// ^XÑxA܂B
        /// </summary>
        /// <param name="targetTaskIndex">WƂȂ<see cref="InTask"/>ԍ</param>
        /// <param name="parentTaskIndex">WƂȂlebZOC<see cref="InTask"/>ԍ</param>
        /// <returns>t[R[[sꂽꍇAtlvB
        /// t[R[[sꂽꍇAfalvB</returns>
        private bool UpLevel(int targetTaskIndex, int parentTaskIndex)
        {
            // Keeps two things in step: the Indent of the cell at column index 1 in each affected
            // row and the Level of the matching task in Current, always copying the cell's new
            // indent into Level.
            int row = targetTaskIndex;

            // WbqȟCfbNXC
            int cellInfoIndex = 1;

            // 񂪊gJł邩m
            IgCell targetCell = this.WbsGrid.BodyPanel.Rows[row].Cells[cellInfoIndex];
            // An expander on the target cell means it has child rows; they move up with it, so
            // they keep the same depth relative to the target.
            if (targetCell.IsExpanderShowed)
            {
                // qێ
                InTaskCollection children = this.Current.GetChildTasks(row);

                // qxALx1.
                foreach (InTask child in children)
                {
                    IgCell childCell = this.WbsGrid.BodyPanel.Rows[child.Index].Cells[cellInfoIndex];

                    // Example: a target at level 2 with children at level 3 ends with the target
                    // at level 1 and the children at level 2.
                    childCell.Indent -= 1;
                    this.Current.Tasks[child.Index].Level = childCell.Indent;
                }

                children.Clear();
                children = null;
            }

            // WƂȂ^XÑxAB
            targetCell.Indent -= 1;
            // Level takes the decremented cell indent, so grid and data hold the same number.
            this.Current.Tasks[row].Level = targetCell.Indent;

            // qA܂͗vWɑybZϐ邩tO̕ݒ肷
            if (this.Current.Tasks[row].HasDirectChildTask)
            {
                // If the task now has direct children it becomes a group: the expander is shown,
                // ChangeGroup switches the row, and CalculateGroup recomputes the group for that
                // row.
                targetCell.IsExpanderShowed = true;
                this.Current.ChangeGroup(row);
                this.Current.CalculateGroup(row);
            }

            // ebZOC
            int cascadeParentRow = parentTaskIndex;

            // ^XN̍X
            IgCell cascadeParentCell;
            // The old parent keeps group status only if it still has a direct child after the
            // move; otherwise its expander is hidden and ChangeNormal turns it back into an
            // ordinary task.
            if (this.Current.Tasks[cascadeParentRow].HasDirectChildTask)
            {
                // qXʂ̉߁B
                this.Current.CalculateGroup(cascadeParentRow);
            }
            else
            {
                // Vqۂ̐ݒ肷
                cascadeParentCell = this.WbsGrid.BodyPanel.Rows[cascadeParentRow].Cells[cellInfoIndex];
                cascadeParentCell.IsExpanderShowed = false;
                this.Current.ChangeNormal(cascadeParentRow);
            }

            // ebZOCNXƗv̍ČvZB
            this.Current.CalculateParentGroups(cascadeParentRow);

            // gʍ`
            this.WbsGrid.BodyPanel.Redraw();
            this.BarGrid.BodyPanel.Redraw();

            // No path in this method fails, so the result is always true.
            return true;
        }

        /// <summary>
        /// i̋LƂČLB
        /// </summary>
        /// <param name="targetTaskIndex">Wt[^XN</param>
        /// <param name="parentTaskIndex">bẼ^XN</param>
        private void StoreByOld(int targetTaskIndex, int parentTaskIndex)
        {
            this.Stored.TargetTaskIndex = targetTaskIndex;
            this.Stored.ParentTaskIndex = parentTaskIndex;
            // Keeps the target and parent indexes, which undo and redo pass to UpdateIndent,
            // together with a clone of Current taken before the change.
            this.Stored.OldCurrent = this.Current.Clone(this.Document);
        }

        /// <summary>
        /// VƂČLB
        /// </summary>
        private void StoreByNew()
        {
            // Called only after UpLevel succeeded; redo replaces Current with a clone of this
            // snapshot.
            this.Stored.NewCurrent = this.Current.Clone(this.Document);
        }

        /// <summary>
        /// bẼ_EgČXVB
        /// </summary>
        /// <param name="row">qƂȂeԍ</param>
        private void UpdateIndent(int row)
        {
            int cellInfoIndex = 1;

            // qێ
            InTaskCollection children = this.Current.GetChildTasks(row);
            // The row's own task is added to its child list so one loop updates the row and every
            // task GetChildTasks returned for it.
            children.Add(this.Current.Tasks[row]);

            // qLop\XV
            IgCell childCell;
            foreach (InTask child in children)
            {
                childCell = this.WbsGrid.BodyPanel.Rows[child.Index].Cells[cellInfoIndex];

                // Indent mirrors Level directly, and the expander is shown exactly when the task
                // has a direct child.
                childCell.Indent = child.Level;
                childCell.IsExpanderShowed = child.HasDirectChildTask;
            }

            children.Clear();
            children = null;
        }

        #endregion ///////////////////////////////////////////
    }
}
