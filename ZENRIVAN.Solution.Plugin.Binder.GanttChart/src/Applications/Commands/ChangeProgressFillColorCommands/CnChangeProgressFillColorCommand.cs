/*
 * Lets the user pick a new progress fill color for the active task's planned bar through a color
 * dialog, and records the change for undo and redo. RunExecutionCore snapshots the document's
 * Current into Stored.OldCurrent before the dialog opens, and changes the live progress object in
 * place. On success it redraws the bar grid and snapshots the result into Stored.NewCurrent. Undo
 * and redo swap a fresh clone of the matching snapshot into the document. If there is no active
 * task or the dialog returns Color.Empty, the command reports Canceled and nothing is redrawn.
 */
using System;
using System.Drawing;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressFillColorCommands
{
    public class CnChangeProgressFillColorCommand
        : AcCommand
    {
        #region Constants

        /// <summary>
        /// Filled with the 1-based task number, then the old and new colors as text; for example,
        /// active task index 0 gives "No.1".
        /// </summary>
        private const string _FORMAT_UNDOREDO = "\"No.{0}\" 進捗内部色変更({1}→{2})";

        #endregion

        #region Constructors and Finalizer

        public CnChangeProgressFillColorCommand()
        {
            InitializeInstance();
        }
        ~CnChangeProgressFillColorCommand()
        {
            Dispose(false);
        }
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The cast holds because the builder only accepts requests whose executant is an
        /// InWbsBodyPanel.
        /// </summary>
        private UIs.Gantts.WbsGrids.WbsPanels.InWbsBodyPanel Executant
        {
            get { return (UIs.Gantts.WbsGrids.WbsPanels.InWbsBodyPanel)CommandRequest.Executant; }
        }
        private UIs.Gantts.InGanttChart GanttChart
        {
            // Walks from the panel to its owning WBS grid and then to the Gantt chart, which gives
            // access to both grids and the active task.
            get { return ((UIs.Gantts.WbsGrids.InWbsGrid)Executant.OwnerGrid).OwnerGanttChart; }
        }
        private UIs.Gantts.WbsGrids.InWbsGrid WbsGrid
        {
            get { return this.GanttChart.WbsGrid; }
        }
        private UIs.Gantts.BarGrids.InBarGrid BarGrid
        {
            get { return this.GanttChart.BarGrid; }
        }
        private System.Windows.Forms.Form ExecutantOwnerForm
        {
            get { return ((UIs.Gantts.InGanttChart)this.GanttChart).OwnerMdiChildForm.AsForm; }
        }
        /// <summary>
        /// The builder accepts only document args that carry exactly one live InGanttChartDocument,
        /// so both casts hold for requests it handles.
        /// </summary>
        private InGanttChartDocument Document
        {
            get
            {
                IgCommandArgs args = this.CommandRequest.CommandArgs;
                IgCommandDocumentArgs commandArgs = (IgCommandDocumentArgs)args;
                return (InGanttChartDocument)commandArgs.Document;
            }
        }
        private InCurrent Current
        {
            get { return Document.Current; }
        }
        /// <summary>
        /// Relies on InitializeInstance having installed a CnChangeProgressFillColorStored as
        /// UndoRedoStored.
        /// </summary>
        private InChangeProgressFillColorStored Stored
        {
            get { return (InChangeProgressFillColorStored)UndoRedoStored; }
        }

        #endregion

        #region AcCommand メンバ

        protected override void RunExecutionCore()
        {
            bool enable = this.GanttChart.IsExistsActiveTask;
            if (enable)
            {
                // 最初は、アクティブタスクを対象とする。
                int taskIndex = this.GanttChart.ActiveTaskIndex;
                // This is the live progress object inside Current, so assigning FillColor changes
                // the document directly; the snapshot taken just after still reflects the old
                // color because it is a clone.
                InProgress progress = this.Current.Tasks[taskIndex].Bar.Plan.Progress;
                Color oldColor = progress.FillColor;
                // アンドゥリードゥ
                StoreByOld();
                // 進捗内部色の変更を行う。
                Color newColor = CgDialogUtil.ShowColorDialog(this.ExecutantOwnerForm, oldColor, true);
                // Color.Empty is treated as the user cancelling the dialog, so the color and the
                // undo text stay unchanged.
                if (newColor != Color.Empty)
                {
                    progress.FillColor = newColor;
                    // UndoRedoText
                    this.UndoRedoText =
                        string.Format(
                            _FORMAT_UNDOREDO
                            , taskIndex + 1
                            , CgColorUtil.ToString(oldColor)
                            , CgColorUtil.ToString(newColor));
                }
                else
                {
                    // Cancelling leaves enable false, which skips the redraw and the new snapshot
                    // and marks the result Canceled.
                    enable = false;
                }
            }
            // 成功した場合は、
            // 再描画する。
            if (enable)
            {
                // StoreByNew runs after the color is set, so NewCurrent captures the changed state
                // for redo.
                this.BarGrid.BodyPanel.Redraw();
                // アンドゥリードゥ
                StoreByNew();
            }
            else
            {
                this.CommandResult = EgCommandResult.Canceled;
            }
        }
        protected override void RunUndoCore()
        {
            // The snapshot is cloned again because ReplaceCurrent disposes whatever it replaces;
            // handing over the stored object itself would break a second undo or redo.
            this.Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(this.Document));
            this.BarGrid.BodyPanel.Redraw();
        }
        protected override void RunRedoCore()
        {
            this.Document.ReplaceCurrent(this.Stored.NewCurrent.Clone(this.Document));
            this.BarGrid.BodyPanel.Redraw();
        }

        #endregion

        #region Service Methods

        private void InitializeInstance()
        {
            // インスタンスの初期化を行います。
            this.UseWaitCursor = false;
            this.CanUndoRedo = true;
            // Creates the stored object that StoreByOld and StoreByNew later fill and that undo
            // and redo read.
            this.UndoRedoStored = new CnChangeProgressFillColorStored();
        }
        private void TerminateInstance()
        {
            // インスタンスの終了を行います。
        }
        private void StoreByOld()
        {
            this.Stored.OldCurrent = this.Current.Clone(this.Document);
        }
        private void StoreByNew()
        {
            this.Stored.NewCurrent = this.Current.Clone(this.Document);
        }

        #endregion
    }
}
