/*
 * Adds one task row to the end of a Gantt chart's WBS grid and bar grid as an undoable command.
 * RunExecutionCore takes the new row's index from the WBS row count. It snapshots the document's
 * Current into the Stored object before and after AddTask. AddTask appends the rows, creates the
 * task and starts and ends its plan on the display start date. Undo removes the row at the stored
 * index from both grids and restores the old snapshot; redo appends the rows again and restores
 * the new snapshot. All context comes from CommandRequest: the executant panel and the document
 * args.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddTaskCommands
{
    using System.Windows.Forms;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
    using ZENRIVAN.General.WinFramework.Applications.Commands;
    using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
    using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
    using ZENRIVAN.General.WinGridControl.Panels;
    using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
    using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

    /// <summary>
    /// CnAddTaskCommandクラスです。
    /// </summary>
    public class CnAddTaskCommand : AcCommand
    {
        //## 定数
        private const string _FORMAT_UNDOREDO = "\"No.{0}\" タスク追加";

        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnAddTaskCommandクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        public CnAddTaskCommand()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CnAddTaskCommandオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnAddTaskCommandオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅
        ~CnAddTaskCommand()
        {
            // The finalizer passes false, so DisposeCore skips TerminateInstance and only the base
            // cleanup runs.
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            // TerminateInstance runs only on explicit disposal and before the base class cleans
            // up; keep that order if cleanup is added here.
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        //## プロパティ
        private InWbsBodyPanel Executant
        {
            // Cast without a check; CnAddTaskCommandBuilder.CanHandle accepts only requests whose
            // executant is an InWbsBodyPanel.
            get {return (InWbsBodyPanel)this.CommandRequest.Executant;}
        }

        private InGanttChart GanttChart
        {
            // The chart is reached through the panel's owning grid, so WbsGrid and BarGrid both
            // depend on this chain of casts.
            get {return ((InWbsGrid)this.Executant.OwnerGrid).OwnerGanttChart;}
        }

        private InWbsGrid WbsGrid
        {
            get {return (InWbsGrid)this.GanttChart.WbsGrid;}
        }

        private InBarGrid BarGrid
        {
            get {return (InBarGrid)this.GanttChart.BarGrid;}
        }

        private Form ExecutantOwnerForm
        {
            get {return (Form)((IcFileItemMdiChildUserControl)this.GanttChart).OwnerMdiChildForm.AsForm;}
        }

        private InGanttChartDocument Document
        {
            get 
            {
                // Both casts are unchecked here; the builder requires IgCommandDocumentArgs
                // holding exactly one InGanttChartDocument that passes CgInstanceUtil.IsAlived.
                IgCommandArgs args = this.CommandRequest.CommandArgs;
                IgCommandDocumentArgs docArgs = (IgCommandDocumentArgs)args;
                return (InGanttChartDocument)docArgs.Document;
            }
        }

        private InCurrent Current
        {
            get {return this.Document.Current;}
        }

        private InAddTaskStored Stored
        {
            // Valid because InitializeInstance assigns a CnAddTaskStored to UndoRedoStored.
            get {return (InAddTaskStored)this.UndoRedoStored;}
        }

        private void InitializeInstance()
        {
            this.UseWaitCursor = false;
            this.CanUndoRedo = true;
            // Stored reads this object back, so each command instance keeps its own index and
            // snapshots for undo and redo.
            this.UndoRedoStored = new CnAddTaskStored();
        }

        private void TerminateInstance()
        {
        }

        //## 機能
        /// <summary>
        /// この Command が実行される時にオーバライドを行ないます。
        /// </summary>
        protected override void RunExecutionCore()
        {
            // Read before any row is added, so the count is the zero-based index the appended row
            // will get. With 3 rows, addedIndex is 3 and the new row becomes row 3; the undo/redo
            // text is built from the same number.
            int addedIndex = WbsGrid.BodyPanel.Rows.Count;
            this.UndoRedoText = string.Format(_FORMAT_UNDOREDO, addedIndex);
            // The old snapshot must be taken before AddTask changes Current, and the new one after
            // it, so undo and redo each have a full state to put back.
            this.StoreByOld(addedIndex);
            this.AddTask();
            this.StoreByNew();
        }

        /// <summary>
        /// この Command をアンドゥする時にオーバライドを行ないます。
        /// </summary>
        protected override void RunUndoCore()
        {
            // Both grids lose the row at the same index because AddTask and RunRedoCore always add
            // one row to each.
            int removedIndex = this.Stored.TaskIndex;
            this.WbsGrid.RemoveRow(removedIndex);
            this.BarGrid.RemoveRow(removedIndex);
            // Current is replaced from the snapshot StoreByOld took, passed through Clone with
            // this document in the same way StoreByOld built it.
            this.Document.ReplaceCurrent(this.Stored.OldCurrent.Clone(this.Document));
            this.WbsGrid.Redraw(true);
            this.BarGrid.Redraw(true);
        }

        /// <summary>
        /// この Command をリドゥする時にオーバライドを行ないます。
        /// </summary>
        protected override void RunRedoCore()
        {
            // Appends at the end like AddTask. The task setup is not run again; the NewCurrent
            // snapshot from StoreByNew supplies the document state instead.
            this.WbsGrid.AddRow();
            this.BarGrid.AddRow();
            this.Document.ReplaceCurrent(this.Stored.NewCurrent.Clone(this.Document));
            this.WbsGrid.Redraw(true);
            this.BarGrid.Redraw(true);
        }

        private void AddTask()
        {
            this.WbsGrid.AddRow();
            this.BarGrid.AddRow();
            int rowSize = WbsGrid.BodyPanel.Rows.Count;
            // Example: after appending to 3 rows, rowSize is 4 and lastRowNum is 3; column 1 of
            // row 3 becomes active, and MoveDownActiveCell moves on from there.
            int lastRowNum = rowSize - 1;
            int taskNameNum = 1;
            WbsGrid.BodyPanel.ActiveCell = WbsGrid.BodyPanel.Rows[lastRowNum].Cells[taskNameNum];
            WbsGrid.MoveDownActiveCell();

            InAppearance appearance = this.Document.Appearance;

            // The task lives in Current, not in the grid rows. Its bar is tied to the bar grid's
            // body panel, and its plan starts and ends on the appearance's DisplayStartDate with
            // type Normal.
            InTask addedTask = this.Current.AddTask();
            addedTask.Bar.OwnerBarBodyPanel = (InBarBodyPanel)BarGrid.BodyPanel;
            InPlan plan = addedTask.Bar.Plan;
            plan.StartDate = appearance.DisplayStartDate;
            plan.EndDate = appearance.DisplayStartDate;
            plan.PlanType = EnPlanType.Normal;

            this.WbsGrid.Redraw(true);
            this.BarGrid.Redraw(true);
        }

        private void StoreByOld(int index)
        {
            // TaskIndex is the row RunUndoCore later removes from both grids.
            this.Stored.TaskIndex = index;
            this.Stored.OldCurrent = this.Current.Clone(this.Document);
        }

        private void StoreByNew()
        {
            this.Stored.NewCurrent = this.Current.Clone(this.Document);
        }

        //## フィールド

        //## インターフェイスの実装
    }
}
