/*
 * Hosts a Gantt chart as an MDI child user control, with the WBS grid in the first splitter panel
 * and the bar grid in the second. Both grids are created in the constructor through overridable
 * factories, but they are docked, wired to WBS events and set up only when the control loads.
 * ExecuteCommandCore forwards grid-level keys to one of the grids and turns the tool keys and the
 * internal cell-value key into requests to the global command manager, whose results become form
 * actions. A WBS cell edit reaches its command through a field that the event handler sets just
 * before executing the key. The enablement properties read the active WBS row and look up the task
 * at that index in the document's current task list.
 */
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Clipboards;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeWbsCellValueCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPeriodCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.GridPeriodCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ZigzagCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;

#endregion

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts
{
    public class CnGanttChart : CcFileItemMdiChildUserControl, InGanttChart
    {
        #region Constants

        /// <summary>
        /// Initialize is the only mode; UpdateUserControl switches on it.
        /// </summary>
        private enum EnUpdateMode
        {
            Initialize
        }

        #endregion

        #region Member Variables

        private IContainer components;

        private SplitContainer _scContainer;

        private InWbsGrid _wbsGrid;
        private InBarGrid _barGrid;

        /// <summary>
        /// Written by OnWbsCellValueChanged immediately before the cell-value command key is
        /// executed, and read by ExecuteChangeWbsCellValueCommand; it keeps the last event after
        /// the command has run.
        /// </summary>
        private IgCellValueChangedEventArgs _wbsCellValueChangedEventArgs;

        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._scContainer = new System.Windows.Forms.SplitContainer();
            this._scContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scContainer
            // 
            this._scContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._scContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._scContainer.Location = new System.Drawing.Point(0, 0);
            this._scContainer.Name = "_scContainer";
            this._scContainer.Panel1MinSize = 100;
            this._scContainer.Panel2MinSize = 140;
            this._scContainer.Size = new System.Drawing.Size(600, 300);
            this._scContainer.SplitterDistance = 315;
            this._scContainer.SplitterWidth = 3;
            this._scContainer.TabIndex = 0;
            this._scContainer.TabStop = false;
            this._scContainer.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this._scContainer_SplitterMoving);
            this._scContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this._scContainer_SplitterMoved);
            // 
            // CnGanttChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scContainer);
            this.Name = "CnGanttChart";
            this.Size = new System.Drawing.Size(600, 300);
            this._scContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region CnGanttChart member methods

        /// <summary>
        /// CnGanttChart을 초기화 한다.
        /// </summary>
        public CnGanttChart()
        {
            // InitializeInstance runs before InitializeComponent, so the grids exist before the
            // splitter is built, but they are added to it only in OnLoad.
            this.InitializeInstance();
            this.InitializeComponent();
        }

        /// <summary>
        /// 소멸자.
        /// </summary>
        ~CnGanttChart()
        {
            // Passes false, so TerminateInstance, which unhooks the WBS events, runs only on
            // explicit disposal.
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// InGanttChart의 정보를 조회한다.
        /// </summary>
        public InGanttChartDocument Document
        {
            get
            {
                // A direct cast, so a document that is not an InGanttChartDocument throws
                // InvalidCastException rather than giving null.
                return (InGanttChartDocument)this.OwnerMdiChildForm.Document;
            }
        }

        /// <summary>
        /// InWbsGrid을 조회한다.
        /// </summary>
        public InWbsGrid WbsGrid
        {
            get
            {
                return _wbsGrid;
            }
        }

        public bool IsValidWbsGrid
        {
            get
            {
                return CgInstanceUtil.IsAlived(_wbsGrid);
            }
        }

        /// <summary>
        /// InBarGrid을 조회한다.
        /// </summary>
        public InBarGrid BarGrid
        {
            get
            {
                return _barGrid;
            }
        }

        /// <summary>
        /// 유효한 InBarGrid 여부를 조회한다.
        /// </summary>
        public bool IsValidBarGrid
        {
            get
            {
                return CgInstanceUtil.IsAlived(_barGrid);
            }
        }

        /// <summary>
        /// TaskCount를 조회한다.
        /// </summary>
        public int TaskCount
        {
            get
            {
                // Counts WBS body rows, not document tasks; the properties below compare the
                // active row index with Tasks.Count because the two counts are treated as able to
                // differ.
                return this.WbsGrid.BodyPanel.Rows.Count;
            }
        }

        /// <summary>
        /// Document에서 Clone한 WbsGrid의 Panel에 ActiveCell이 있는지 여부를 조회한다.
        /// </summary>
        public bool IsExistsActiveTask
        {
            get
            {
                return this.WbsGrid.BodyPanel.IsExistsActiveCell;
            }
        }

        /// <summary>
        /// Document에서 Clone한 WbsGrid의 Panel에 ActiveRow의 Index를 조회한다.
        /// </summary>
        public int ActiveTaskIndex
        {
            get
            {
                // Callers check IsExistsActiveTask first, as IsEnabledRemoveLink,
                // IsEnabledMilestone and IsMilestone do.
                return this.WbsGrid.BodyPanel.ActiveCell.OwnerRow.Index;
            }
        }

        /// <summary>
        /// Task Copy 붙혀넣기 활성여부를 조회 한다.
        /// </summary>
        public bool IsEnabledPasteTask
        {
            get
            {
                IgClipboardManager clipboardManager = CgClipboardManager.Global;
                // Pasting needs both a CnTaskCopied entry on the global clipboard manager and an
                // active WBS cell to paste at.
                bool isValidCopiedData = clipboardManager.HasData<CnTaskCopied>();

                return isValidCopiedData && this.IsExistsActiveTask;
            }
        }

        /// <summary>
        /// Task Link삭제 활성여부를 조회 한다.
        /// </summary>
        public bool IsEnabledRemoveLink
        {
            get
            {
                if (this.IsExistsActiveTask)
                {
                    int index = this.ActiveTaskIndex;
                    // Guards the row index against the task list: with 5 tasks, row index 5 fails
                    // this test and the property returns false instead of indexing out of range.
                    if (index < this.Document.Current.Tasks.Count)
                    {
                        InPlan plan = this.Document.Current.Tasks[index].Bar.Plan;

                        // A group task never allows link removal; a non-group task on an active
                        // row does.
                        return !plan.IsGroup;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Task Milstone 활성여부를 조회 한다.
        /// </summary>
        public bool IsEnabledMilestone
        {
            get
            {
                if (this.IsExistsActiveTask)
                {
                    int index = this.ActiveTaskIndex;
                    if (index < this.Document.Current.Tasks.Count)
                    {
                        InTask task = this.Document.Current.Tasks[index];
                        // Milestones are offered only for non-group tasks; group tasks and rows
                        // past the task list give false.
                        if (!task.Bar.Plan.IsGroup)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// IsMilestone를 조회한다.
        /// </summary>
        public bool IsMilestone
        {
            get
            {
                // Reuses IsEnabledMilestone, so groups and rows without an active cell report
                // false before the task's own flag is read.
                if (this.IsEnabledMilestone)
                {
                    int index = this.ActiveTaskIndex;
                    if (index < this.Document.Current.Tasks.Count)
                    {
                        return this.Document.Current.Tasks[index].Bar.Plan.IsMilestone;
                    }
                }

                return false;
            }
        }

        #region Event Handlers

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Attaching, event wiring and Setup all happen at load, after base.OnLoad, rather than
            // in the constructor.
            this.InitializeUserControl();
        }

        private void _scContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            // Closes any active WBS cell edit as soon as the user starts dragging the splitter.
            this.WbsGrid.BodyPanel.EndEditActiveCell(false);
        }

        private void _scContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Once the drag ends, focus moves to the bar grid control.
            this.BarGrid.AsUserControl.Select();
        }

        private void OnWbsActiveCellChanged(object sender, IgEventArgs e)
        {
            // Menu and toolbar enablement depends on the active WBS cell, as the IsEnabled
            // properties show, so every active-cell change refreshes the strip items.
            this.OwnerMdiChildForm.UpdateStripItems();
        }

        private void OnWbsCellValueChanged(object sender, IgCellValueChangedEventArgs e)
        {
            // ExecuteCommand takes only a key, so the event args are parked in this field first;
            // the key matches the case in ExecuteCommandCore that leads to
            // ExecuteChangeWbsCellValueCommand, which reads the field.
            _wbsCellValueChangedEventArgs = e;

            string commandKey = "GANTT_CHART_COMMAND_KEY_CHANGE_CELL_VALUE";
            base.ExecuteCommand(commandKey);
        }

        #endregion

        /// <summary>
        /// cnGanttChart을 설정한다.
        /// </summary>
        public void Setup()
        {
            // The bar grid is set up before the WBS grid; Clear keeps the same order.
            this.BarGrid.Setup();
            this.WbsGrid.Setup();
        }

        /// <summary>
        /// cnGanttChart을 초기화 한다.
        /// </summary>
        public void Clear()
        {
            this.BarGrid.Clear();
            this.WbsGrid.Clear();
        }

        /// <summary>
        /// 프린트를 출력한다.
        /// </summary>
        public void DrawByPrinter(Graphics graphics, Rectangle rectangle, InGanttChartPrintArgs printArgs)
        {
            // Both grids are switched into print drawing for the duration of this method and
            // switched back at the end.
            this.WbsGrid.IsPrint = true;
            this.BarGrid.IsPrint = true;

            int x = rectangle.Left;
            int y = rectangle.Top;
            int width = rectangle.Width;
            int height = rectangle.Height;

            // Ratio of the on-screen WBS width to the whole control. Example: WBS 315 of 600 gives
            // 0.525, reduced to 0.425, so on a 1000-wide page rangeWidth is 425 and the bar area
            // starts at x + 425 with width 575.
            double rate = ((double)this.WbsGrid.AsUserControl.Width) / ((double)this.Width);
            // Ratios above 0.3 lose 0.1; anything at or below 0.3 becomes 0.2. So 0.31 gives 0.21,
            // but 0.3 jumps to 0.2.
            rate = (rate > 0.3) ? (rate - 0.1) : 0.2;

            int rangeWidth = (int)CgNumericUtil.ToRoundDown((width * rate), 0);

            Rectangle barRectangle = new Rectangle();
            barRectangle.X = x + rangeWidth;
            barRectangle.Y = y;
            barRectangle.Width = width - rangeWidth;
            barRectangle.Height = height;
            // The bar grid returns the rectangle it actually used. The WBS area starts at x, takes
            // whatever width the bar grid left, and takes the bar grid's height: if it used 500 of
            // a 1000-wide page, the WBS gets 500.
            barRectangle = this.BarGrid.DrawByPrinter(graphics, barRectangle, printArgs);

            Rectangle wbsRectangle = new Rectangle();
            wbsRectangle.X = x;
            wbsRectangle.Y = y;
            wbsRectangle.Width = width - barRectangle.Width;
            wbsRectangle.Height = barRectangle.Height;
            this.WbsGrid.DrawByPrinter(graphics, wbsRectangle, printArgs);

            this.WbsGrid.IsPrint = false;
            this.BarGrid.IsPrint = false;
        }

        /// <summary>
        /// ExecuteCommandCore을 실행한다.
        /// </summary>
        protected override EgActions ExecuteCommandCore(string key)
        {
            // Command keys handled by a grid return None; only the document-level commands
            // below can return anything else.
            EgActions result = EgActions.None;

            switch (key)
            {
                // Edit, task structure, milestone, link, plan display and colour keys all belong
                // to the WBS grid.
                case "_tsmiEditCut":
                case "_tsmiEditCopy":
                case "_tsmiEditPaste":
                case "_tsmiTaskAdd":
                case "_tsmiTaskInsert":
                case "_tsmiTaskRemove":
                case "_tsmiTaskLevelDown":
                case "_tsmiTaskLevelUp":
                case "_tsmiTaskMilestone":
                case "_tsmiTaskLinkRemove":
                case "_tsmiTaskPlanDisplay":
                case "_tsmiTaskAllPlanMove":
                case "_tsmiTaskColorPlanLine":
                case "_tsmiTaskColorPlanFill":
                case "_tsmiTaskColorProgressLine":
                case "_tsmiTaskColorProgressFill":
                case "_tsmiTaskColorProgressRate":
                    this.WbsGrid.ExecuteCommand(key);
                    break;
                // Plan and progress mode switches belong to the bar grid.
                case "_tsmiToolBarPlanMode":
                case "_tsmiToolBarProgressMode":
                    this.BarGrid.ExecuteCommand(key);
                    break;
                case "_tsmiToolZigzag":
                    result = this.ExecuteZigzagCommand();
                    break;
                case "_tsmiToolGridPeriod":
                    result = this.ExecuteGridPeriodCommand();
                    break;
                case "_tsmiToolDisplayPeriod":
                    result = this.ExecuteDisplayPeriodCommand();
                    break;
                // Raised internally by OnWbsCellValueChanged, not by a menu item.
                case "GANTT_CHART_COMMAND_KEY_CHANGE_CELL_VALUE":
                    result = this.ExecuteChangeWbsCellValueCommand();
                    break;
                default:
                    {
                        string methodName = "ExecuteCommandCore()";
                        // Unknown keys are only reported to the debug utility and still return
                        // None.
                        CgDebugUtil.WriteUnhandledCase(this, methodName, key);
                    }
                    break;
            }

            return result;
        }

        private void InitializeInstance()
        {
            // Called from the constructor through virtual factories, so an override runs before a
            // subclass's own constructor body has executed.
            _wbsGrid = this.CreateWbsGrid();
            _barGrid = this.CreateBarGrid();
        }

        private void TerminateInstance()
        {
            // Unhooks the two WBS body panel handlers added during load.
            this.RemoveWbsCellValueChangedHandler();
            this.RemoveWbsActiveCellChangedHandler();
        }

        protected virtual InWbsGrid CreateWbsGrid()
        {
            return new CnWbsGrid();
        }

        protected virtual InBarGrid CreateBarGrid()
        {
            return new CnBarGrid();
        }

        /// <summary>
        /// Removes the grid's control from the first splitter panel before disposing it, and clears
        /// the field even when the grid was not alive.
        /// </summary>
        private void DisposeWbsGrid()
        {
            if (CgInstanceUtil.IsAlived(_wbsGrid))
            {
                UserControl wbsControl = _wbsGrid.AsUserControl;
                if (_scContainer.Panel1.Controls.Contains(wbsControl))
                {
                    _scContainer.Panel1.Controls.Remove(wbsControl);
                }

                _wbsGrid.Dispose();
            }

            _wbsGrid = null;
        }

        /// <summary>
        /// Same steps as DisposeWbsGrid, applied to the second splitter panel.
        /// </summary>
        private void DisposeBarGrid()
        {
            if (CgInstanceUtil.IsAlived(_barGrid))
            {
                UserControl barControl = _barGrid.AsUserControl;
                if (_scContainer.Panel2.Controls.Contains(barControl))
                {
                    _scContainer.Panel2.Controls.Remove(barControl);
                }

                _barGrid.Dispose();
            }

            _barGrid = null;
        }

        private void InitializeUserControl()
        {
            this.UpdateUserControl(EnUpdateMode.Initialize);
        }

        private void UpdateUserControl(EnUpdateMode updateMode)
        {
            switch (updateMode)
            {
                case EnUpdateMode.Initialize:
                    // The grids are docked into the splitter, then the handlers are hooked, then
                    // Setup runs, so active-cell or cell-value events raised during Setup already
                    // reach this control.
                    this.AttachWbsGrid();
                    this.AttachBarGrid();

                    this.AddWbsActiveCellChangedHandler();
                    this.AddWbsCellValueChangedHandler();

                    this.Setup();
                    break;
            }
        }

        private void AttachWbsGrid()
        {
            // The back-reference to this chart is set before the grid's control joins the splitter
            // panel.
            this.WbsGrid.OwnerGanttChart = this;
            this.WbsGrid.AsUserControl.Dock = DockStyle.Fill;
            _scContainer.Panel1.Controls.Add(this.WbsGrid.AsUserControl);
        }

        private void AttachBarGrid()
        {
            this.BarGrid.OwnerGanttChart = this;
            this.BarGrid.AsUserControl.Dock = DockStyle.Fill;
            _scContainer.Panel2.Controls.Add(this.BarGrid.AsUserControl);
        }

        private void AddWbsActiveCellChangedHandler()
        {
            this.WbsGrid.BodyPanel.ActiveCellChangedEvent += new GeneralHandler<IgEventArgs>(this.OnWbsActiveCellChanged);
        }

        private void RemoveWbsActiveCellChangedHandler()
        {
            this.WbsGrid.BodyPanel.ActiveCellChangedEvent -= new GeneralHandler<IgEventArgs>(this.OnWbsActiveCellChanged);
        }

        private void AddWbsCellValueChangedHandler()
        {
            this.WbsGrid.BodyPanel.CellValueChangedEvent += new GeneralHandler<IgCellValueChangedEventArgs>(this.OnWbsCellValueChanged);
        }

        private void RemoveWbsCellValueChangedHandler()
        {
            this.WbsGrid.BodyPanel.CellValueChangedEvent -= new GeneralHandler<IgCellValueChangedEventArgs>(this.OnWbsCellValueChanged);
        }

        /// <summary>
        /// ExecuteChangeWbsCellValueCommand을 실행한다.
        /// </summary>
        private EgActions ExecuteChangeWbsCellValueCommand()
        {
            Type providerType = typeof(CnGanttChartCommandProvider);
            Type commandType = typeof(CnChangeWbsCellValueCommand);
            // Combines the document with the event args stored by OnWbsCellValueChanged.
            InCommandChangeWbsCellValueArgs commandArgs = new CnCommandChangeWbsCellValueArgs(this.Document, _wbsCellValueChangedEventArgs);

            IgCommandRequest request = new CgCommandRequest(this, providerType, commandType, false, commandArgs);
            EgCommandResult result = CgCommandManager.Global.Execute(request);

            // Every result other than Failed, including success, leaves the action at None.
            EgActions action = EgActions.None;
            // A failed command returns UpdateStripItems so the form refreshes its menus.
            if (result == EgCommandResult.Failed)
            {
                action = EgActions.UpdateStripItems;
            }

            return action;
        }

        /// <summary>
        /// ExecuteZigzagCommand을 실행한다.
        /// </summary>
        private EgActions ExecuteZigzagCommand()
        {
            // Same request pattern as the cell-value command, but the args carry only the
            // document.
            Type providerType = typeof(CnGanttChartCommandProvider);
            Type commandType = typeof(CnZigzagCommand);
            IgCommandDocumentArgs commandArgs = new CgCommandDocumentArgs(this.Document);

            IgCommandRequest request = new CgCommandRequest(this, providerType, commandType, false, commandArgs);
            EgCommandResult result = CgCommandManager.Global.Execute(request);

            EgActions action = EgActions.None;
            if (result == EgCommandResult.Failed)
            {
                action = EgActions.UpdateStripItems;
            }

            return action;
        }

        /// <summary>
        /// ExecuteGridPeriodCommand을 실행한다.
        /// </summary>
        private EgActions ExecuteGridPeriodCommand()
        {
            Type providerType = typeof(CnGanttChartCommandProvider);
            Type commandType = typeof(CnGridPeriodCommand);
            IgCommandDocumentArgs commandArgs = new CgCommandDocumentArgs(this.Document);

            IgCommandRequest request = new CgCommandRequest(this, providerType, commandType, false, commandArgs);
            EgCommandResult result = CgCommandManager.Global.Execute(request);

            EgActions action = EgActions.None;
            if (result == EgCommandResult.Failed)
            {
                // A failed grid period change asks the form to refresh its menus, as the other
                // commands do.
                action = EgActions.UpdateStripItems;
            }
            else if (result == EgCommandResult.Succeeded)
            {
                // The period change is not recorded for undo, so the chart is marked modified here.
                action = EgActions.MD_USI;
            }

            // Any result other than Failed or Succeeded returns None.
            return action;
        }

        /// <summary>
        /// ExecuteDisplayPeriodCommand을 실행한다.
        /// </summary>
        private EgActions ExecuteDisplayPeriodCommand()
        {
            // Unlike the grid period command, success here yields None, so no modified mark is
            // requested.
            Type providerType = typeof(CnGanttChartCommandProvider);
            Type commandType = typeof(CnDisplayPeriodCommand);
            IgCommandDocumentArgs commandArgs = new CgCommandDocumentArgs(this.Document);

            IgCommandRequest request = new CgCommandRequest(this, providerType, commandType, false, commandArgs);
            EgCommandResult result = CgCommandManager.Global.Execute(request);

            EgActions action = EgActions.None;
            if (result == EgCommandResult.Failed)
            {
                action = EgActions.UpdateStripItems;
            }

            return action;
        }

        #endregion

        #region InGanttChart member methods

        #endregion

        #endregion
    }
}
