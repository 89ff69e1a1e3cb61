/*
 * Draws the timeline side of a Gantt chart: a row header panel with one column per day and three
 * date rows, and a body panel with one row per task. Setup builds both panels from the document's
 * appearance dates and task list, then points each task's bar at the body panel. Keyboard and
 * scroll input are passed on to the owner chart's WBS grid, and a change of column scroll is
 * written back as the appearance's display start date. Redraw sizes the day columns to fill the
 * screen. DrawByPrinter instead sizes the columns and rows to fit a given number of days and tasks
 * into a print area.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids
{
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinFramework.Applications.Prints;
    using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
    using ZENRIVAN.General.WinGridControl;
    using ZENRIVAN.General.WinGridControl.Panels;
    using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
    using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
    using ZENRIVAN.Solution.Common.Framework.Configurations;
    using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DateTime = System.DateTime;

    /// <summary>
    /// Column i of the row header panel and column i of the body panel stand for the same day, and
    /// body row i stands for task i of the current document.
    /// </summary>
    public class CnBarGrid : CgGrid, InBarGrid
    {
        #region Private Field

        private IContainer components;
        /// <summary>
        /// Set by the owner chart. Document, key handling, scrolling and holiday lookup all go
        /// through it, and it is cleared when the grid is disposed.
        /// </summary>
        private InGanttChart _ownerGanttChart;

        #endregion

        #region Destructor

        /// <summary>
        /// Disposes the designer container only on an explicit dispose and always passes on to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #region Constructor and Destructor

        public CnBarGrid()
        {
            // The owner reference is reset before the designer part creates the component
            // container.
            this.InitializeInstance();
            this.InitializeComponent();
        }

        ~CnBarGrid()
        {
            // On finalization only Dispose(false) runs, so the container is not touched and
            // TerminateInstance is not reached.
            this.Dispose(false);
        }

        #endregion

        #region Protected Method

        /// <summary>
        /// 관리되지 않는 리소스를 해제하고 관리되는 리소스를
        /// 선택적으로 해제합니다.
        /// </summary>
        /// <param name="disposing">
        /// disposing이 true일 경우 관리되는 리소스와 관리되지 않는 리소스를 모두 해제합니다.
        /// disposing이 false일 경우 관리되지 않는 리소스만 해제합니다.
        /// </param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region Public Property

        public InGanttChart OwnerGanttChart
        {
            get
            {
                return _ownerGanttChart;
            }

            set
            {
                _ownerGanttChart = value;
            }
        }

        /// <summary>
        /// Dereferences OwnerGanttChart directly, so it needs an owner to be set. Code that may run
        /// without one checks IsValidDocument first.
        /// </summary>
        public InGanttChartDocument Document
        {
            get
            {
                return OwnerGanttChart.Document;
            }
        }

        #endregion

        #region Public Virtual Property

        public override int ColumnScrollValue
        {
            get
            {
                return base.ColumnScrollValue;
            }

            // Reads the old value before assigning, so the appearance is only updated when the
            // scroll position really changes. The new value is used as a column index into the row
            // header panel, whose column at that index carries the day shown first. For example,
            // scrolling to 10 stores the date of header column 10, which is StartDate plus ten
            // days.
            set
            {
                int assignedValue = value;
                int oldValue = base.ColumnScrollValue;

                base.ColumnScrollValue = assignedValue;

                if (assignedValue != oldValue)
                {
                    if (this.IsValidDocument)
                    {
                        InAppearance appearance = this.Document.Appearance;

                        if (CgInstanceUtil.IsAlived(appearance))
                        {
                            InBarRowHeaderColumn column = this.RowHeaderPanel.Columns[assignedValue] as InBarRowHeaderColumn;

                            appearance.DisplayStartDate = column.DateTime;
                        }
                    }
                }
            }
        }

        #endregion

        #region Protected Property

        protected bool IsValidOwnerGanttChart
        {
            get
            {
                return CgInstanceUtil.IsAlived(this._ownerGanttChart);
            }
        }

        /// <summary>
        /// True only when both the owner chart and its document are alive. The scroll setter and
        /// Redraw check it before they touch the appearance.
        /// </summary>
        protected bool IsValidDocument
        {
            get
            {
                return this.IsValidOwnerGanttChart && CgInstanceUtil.IsAlived(this.OwnerGanttChart.Document);
            }
        }

        /// <summary>
        /// The typed panel properties hide the base ones. Because they use "as", each returns null
        /// if the base panel does not implement the expected interface, so the Create*Panel
        /// factories below must supply panels that do.
        /// </summary>
        protected InBarRowHeaderPanel RowHeaderPanel
        {
            get
            {
                return base.RowHeaderPanel as InBarRowHeaderPanel;
            }
        }

        protected InBarColumnHeaderPanel ColumnHeaderPanel
        {
            get
            {
                return base.ColumnHeaderPanel as InBarColumnHeaderPanel;
            }
        }

        protected InBarBodyPanel BodyPanel
        {
            get
            {
                return base.BodyPanel as InBarBodyPanel;
            }
        }

        #endregion

        #region Protected Virtual Method

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The Initialize update mode performs no action in UpdateUserControl, so loading
            // currently adds nothing beyond the base behaviour.
            this.InitializeUserControl();
        }

        /// <summary>
        /// Arrow keys move the WBS grid's active cell and redraw that grid without adjusting it,
        /// and Return or F2 start editing there. These cases return true, so the key counts as
        /// handled. keyData includes modifier bits, so combinations such as Shift+Up match no case
        /// and go to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool isProcessed = true;

            switch (keyData)
            {
            case Keys.Up:
                this.OwnerGanttChart.WbsGrid.MoveUpActiveCell();
                this.OwnerGanttChart.WbsGrid.Redraw(false);
                break;
            case Keys.Down:
                this.OwnerGanttChart.WbsGrid.MoveDownActiveCell();
                this.OwnerGanttChart.WbsGrid.Redraw(false);
                break;
            case Keys.Left:
                this.OwnerGanttChart.WbsGrid.MoveLeftActiveCell();
                this.OwnerGanttChart.WbsGrid.Redraw(false);
                break;
            case Keys.Right:
                this.OwnerGanttChart.WbsGrid.MoveRightActiveCell();
                this.OwnerGanttChart.WbsGrid.Redraw(false);
                break;
            case Keys.Return:
            case Keys.F2:
                this.OwnerGanttChart.WbsGrid.BeginEditActiveCell();
                break;
            default:
                isProcessed = base.ProcessDialogKey(keyData);
                break;
            }

            return isProcessed;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The position is captured before the base handler runs, so the WBS grid's edit is
            // ended and the grid redrawn only when the wheel actually scrolled this grid.
            int oldValue = this.RowScrollValue;

            base.OnMouseWheel(e);

            if (oldValue != this.RowScrollValue)
            {
                this.OwnerGanttChart.WbsGrid.EndEditActiveCell(false);
                this.OwnerGanttChart.WbsGrid.Redraw(false);
            }
        }

        protected override void OnRowScroll(object sender, ScrollEventArgs e)
        {
            // Same before and after check as OnMouseWheel. When the scroll moved, focus is also
            // taken back with Select.
            int oldValue = this.RowScrollValue;

            base.OnRowScroll(sender, e);

            if (oldValue != this.RowScrollValue)
            {
                this.OwnerGanttChart.WbsGrid.EndEditActiveCell(false);
                this.OwnerGanttChart.WbsGrid.Redraw(false);

                base.Select();
            }
        }

        #endregion

        #region Public Virtual Method

        /// <summary>
        /// Row changes go straight to the body panel, which owns the task rows.
        /// </summary>
        public override void AddRow()
        {
            this.BodyPanel.AddRow();
        }

        public override void AddRow(IgRow row)
        {
            this.BodyPanel.AddRow(row);
        }

        public override void InsertRow(int index)
        {
            this.BodyPanel.InsertRow(index);
        }

        public override void InsertRow(int index, IgRow row)
        {
            this.BodyPanel.InsertRow(index, row);
        }

        /// <summary>
        /// If the row shown at the top of the body is the last row and the grid is scrolled, the
        /// scroll moves back by one before the removal. Example: with 10 rows and row 9 at the top,
        /// the scroll drops by one whichever index is removed. The check looks at the top row, not
        /// at the index being removed.
        /// </summary>
        public override void RemoveRow(int index)
        {
            IgRow topRow = this.BodyPanel.GetRowAtClientY(0);

            if (CgInstanceUtil.IsAlived(topRow))
            {
                int lastIndex = this.BodyPanel.Rows.Count - 1;

                if (topRow.Index == lastIndex && this.RowScrollValue > 0)
                {
                    this.RowScrollValue -= 1;
                }
            }

            this.BodyPanel.RemoveRow(this.BodyPanel.Rows[index]);
        }

        /// <summary>
        /// Columns are only built by SetupRowHeaderPanelByDay and SetupBodyPanelByDay from the date
        /// range. Single column edits are handed to CgDebugUtil.ThrowUnsupported together with the
        /// method name.
        /// </summary>
        public override void AddColumn()
        {
            string methodName = "AddColumn()";

            CgDebugUtil.ThrowUnsupported(this, methodName);
        }

        public override void InsertColumn(int index)
        {
            string methodName = "InsertColumn()";

            CgDebugUtil.ThrowUnsupported(this, methodName);
        }

        public override void RemoveColumn(int index)
        {
            string methodName = "RemoveColumn()";

            CgDebugUtil.ThrowUnsupported(this, methodName);
        }

        /// <summary>
        /// Does nothing while printing. When isAdjusted is true, every day column gets the width
        /// floor(body width / display period). The period falls back to 35 when there is no
        /// document or appearance. Example: a 710 pixel body with a period of 35 gives 20.28,
        /// rounded down to 20 pixels per column.
        /// </summary>
        public override void Redraw(bool isAdjusted)
        {
            if (base.IsPrint == false)
            {
                if (isAdjusted)
                {
                    int displayPeriod = 35;

                    if (this.IsValidDocument)
                    {
                        InAppearance appearance = this.Document.Appearance;

                        if (CgInstanceUtil.IsAlived(appearance))
                        {
                            displayPeriod = appearance.DisplayPeriod;
                        }
                    }

                    if (this.BodyPanel.Columns.Count > 0)
                    {
                        int bodyPanelWidth = this.BodyPanel.AsPanel.Size.Width;
                        double calculatedValue = (double)bodyPanelWidth / (double)displayPeriod;
                        int newColumnWidth = (int)CgNumericUtil.ToRoundDown(calculatedValue, 0);

                        IgColumnCollection columns1 = this.RowHeaderPanel.Columns;
                        IgColumnCollection columns2 = this.BodyPanel.Columns;

                        // The loop runs over the body column count and indexes the header columns
                        // with the same index. SetupBodyPanelByDay adds one body column per header
                        // column, so the two counts match.
                        for (int index = 0; index < this.BodyPanel.Columns.Count; index++)
                        {
                            columns1[index].Width = newColumnWidth;
                            columns2[index].Width = newColumnWidth;
                        }
                    }

                    this.Adjust();
                }

                base.Redraw(false);
            }
        }

        /// <summary>
        /// Fits DayPerPage days across the area and TaskPerPage task rows below the header,
        /// rounding widths and heights down so each column and each row is the same whole number of
        /// pixels. The print arguments are cast to InGanttChartPrintArgs and used without a null
        /// check. The returned rectangle covers the header plus the task rows actually used, which
        /// can be smaller than drawArea.
        /// </summary>
        public override Rectangle DrawByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs)
        {
            InGanttChartPrintArgs createrPrintArgs = printArgs as InGanttChartPrintArgs;

            int wholeDrawAreaX = drawArea.X;
            int wholeDrawAreaY = drawArea.Y;
            int wholeDrawAreaWidth = drawArea.Width;
            int wholeDrawAreaHeight = drawArea.Height;

            double calculated = (double)wholeDrawAreaWidth / (double)createrPrintArgs.DayPerPage;
            int newBodyColumnWidth = (int)CgNumericUtil.ToRoundDown(calculated, 0);
            // Example: a width of 1000 with DayPerPage 30 gives 33 pixels per day and a used width
            // of 990. The 10 leftover pixels shift the drawing right, so it stays flush with the
            // right edge of the area.
            int newWholeDrawAreaWidth = newBodyColumnWidth * createrPrintArgs.DayPerPage;

            int rowHeader_DrawAreaX = 0;
            int rowHeader_DrawAreaY = 0;
            int rowHeader_DrawAreaWidth = 0;
            int rowHeader_DrawAreaHeight = 0;
            bool isValidRowHeader = false;

            //##############################
            //## RowHeader 영역 계산
            if (this.RowHeaderPanel.Rows.Count > 0 && this.RowHeaderPanel.Columns.Count > 0)
            {
                for (int rowColumnIndex = 0; rowColumnIndex < this.RowHeaderPanel.Columns.Count; rowColumnIndex++)
                {
                    IgColumn rowColumn = this.RowHeaderPanel.Columns[rowColumnIndex];
                    // Hidden columns get width 0, so they take no space on the page.
                    rowColumn.Width = rowColumn.IsVisibled ? newBodyColumnWidth : 0;
                }

                for (int rowIndex = 0; rowIndex < this.RowHeaderPanel.Rows.Count; rowIndex++)
                {
                    IgRow row = this.RowHeaderPanel.Rows[rowIndex];
                    // Every header row gets the same fixed height before Rows.Bottom is read, so
                    // the header height depends only on the number of header rows.
                    row.Height = 5;
                }

                rowHeader_DrawAreaX = wholeDrawAreaX + (wholeDrawAreaWidth - newWholeDrawAreaWidth);
                rowHeader_DrawAreaY = wholeDrawAreaY;
                rowHeader_DrawAreaWidth = newWholeDrawAreaWidth;
                rowHeader_DrawAreaHeight = this.RowHeaderPanel.Rows.Bottom;
                isValidRowHeader = true;
            }

            //##############################
            //## Body 영역 계산
            int body_DrawAreaX = 0;
            int body_DrawAreaY = 0;
            int body_DrawAreaWidth = 0;
            int body_DrawAreaHeight = 0;
            int actualPrintedTaskHeight = 0;
            bool isValidBody = false;

            if (this.BodyPanel.Rows.Count > 0 && this.BodyPanel.Columns.Count > 0)
            {
                for (int columnIndex = 0; columnIndex < this.BodyPanel.Columns.Count; columnIndex++)
                {
                    IgColumn column = this.BodyPanel.Columns[columnIndex];
                    column.Width = column.IsVisibled ? newBodyColumnWidth : 0;
                }

                // The header height is still 0 here when the header panel had no rows or columns,
                // and then the body takes the whole area height.
                double actualTaskHeight = wholeDrawAreaHeight - rowHeader_DrawAreaHeight;

                double calculated3 = actualTaskHeight / (double)createrPrintArgs.TaskPerPage;
                int newTaskHeight = (int)CgNumericUtil.ToRoundDown(calculated3, 0);
                // Example: an area 800 high with a header bottom of 15 leaves 785. With
                // TaskPerPage 20 that is 39 pixels per task and 780 pixels used.
                actualPrintedTaskHeight = newTaskHeight * createrPrintArgs.TaskPerPage;

                for (int rowIndex = 0; rowIndex < this.BodyPanel.Rows.Count; rowIndex++)
                {
                    IgRow row = this.BodyPanel.Rows[rowIndex];
                    // Hidden task rows get height 0, so only visible rows use up page space. This
                    // matches CnTaskPageInfo, which counts only visible rows per page.
                    row.Height = row.IsVisibled ? newTaskHeight : 0;
                }

                body_DrawAreaX = rowHeader_DrawAreaX;
                body_DrawAreaY = wholeDrawAreaY + rowHeader_DrawAreaHeight;
                body_DrawAreaWidth = rowHeader_DrawAreaWidth;
                body_DrawAreaHeight = actualPrintedTaskHeight;
                isValidBody = true;
            }

            if (isValidBody)
            {
                Rectangle bodyClipRectangle = new Rectangle(body_DrawAreaX, body_DrawAreaY, body_DrawAreaWidth, body_DrawAreaHeight);

                // The body gets the cast print arguments and the header gets the original
                // printArgs, which is the same object.
                this.BodyPanel.DrawByPrinter(graphics, bodyClipRectangle, createrPrintArgs);
            }

            if (isValidRowHeader)
            {
                Rectangle columnHeaderClipRectangle = new Rectangle(rowHeader_DrawAreaX, rowHeader_DrawAreaY, rowHeader_DrawAreaWidth, rowHeader_DrawAreaHeight);

                this.RowHeaderPanel.DrawByPrinter(graphics, columnHeaderClipRectangle, printArgs);
            }

            int regularDrawAreaX = rowHeader_DrawAreaX;
            int regularDrawAreaY = rowHeader_DrawAreaY;
            int regularDrawAreaWidth = rowHeader_DrawAreaWidth;
            // The returned height adds only the rows actually used, so it leaves out the rounding
            // remainder at the bottom of the area.
            int regularDrawAreaHeight = rowHeader_DrawAreaHeight + actualPrintedTaskHeight;

            Rectangle regularDrawArea = new Rectangle(regularDrawAreaX, regularDrawAreaY, regularDrawAreaWidth, regularDrawAreaHeight);

            return regularDrawArea;
        }

        #endregion

        #region Protected Virtual Method

        protected override IgRowHeaderPanel CreateRowHeaderPanel()
        {
            return new CnBarRowHeaderPanel();
        }

        protected override IgColumnHeaderPanel CreateColumnHeaderPanel()
        {
            return new CnBarColumnHeaderPanel();
        }

        protected override IgBodyPanel CreateBodyPanel()
        {
            return new CnBarBodyPanel();
        }

        /// <summary>
        /// Only the plan and progress mode commands are handled, and they are passed to the body
        /// panel. The result is always None.
        /// </summary>
        protected override EgActions ExecuteCommandCore(string key)
        {
            EgActions result = EgActions.None;

            switch (key)
            {
            case "_tsmiToolBarPlanMode":
            case "_tsmiToolBarProgressMode":
                this.BodyPanel.ExecuteCommand(key);
                break;
            default:
                string methodName = "ExecuteCommandCore()";
                CgDebugUtil.WriteUnhandledCase(this, methodName, key);
                break;
            }

            return result;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Needs the owner chart and its document to be set. The panels must be built before
        /// SetupShape links the task bars to the body panel.
        /// </summary>
        public void Setup()
        {
            this.SetupPanel();
            this.SetupShape();
        }

        public void UpdateHolidays()
        {
            this.UpdateUserControl(EnUpdateMode.HolidaysUpdated);
        }

        /// <summary>
        /// The configured line style is compared with the body panel's current one, so an update is
        /// only triggered when they differ.
        /// </summary>
        public void UpdateLineStyle()
        {
            IcGridSection gridSection = Common.Framework.Configurations.CcConfigurationUtil.GanttChart.GridSection;

            if (gridSection.LineStyle != this.BodyPanel.LineStyle)
            {
                this.UpdateUserControl(EnUpdateMode.LineStyleUpdated);
            }
        }

        #endregion

        #region Private Method

        private void InitializeInstance()
        {
            _ownerGanttChart = null;
        }

        private void TerminateInstance()
        {
            _ownerGanttChart = null;
        }

        private void InitializeUserControl()
        {
            this.UpdateUserControl(EnUpdateMode.Initialize);
        }

        /// <summary>
        /// The public update methods and OnLoad all pass through this switch, and each mode maps to
        /// one body panel setter.
        /// </summary>
        private void UpdateUserControl(EnUpdateMode updateMode)
        {
            switch (updateMode)
            {
            case EnUpdateMode.Initialize:
                break;
            case EnUpdateMode.HolidaysUpdated:
                this.SetBodyPanelHolidays();
                break;
            case EnUpdateMode.LineStyleUpdated:
                this.SetBodyPanelLineStyle();
                break;
            }
        }

        /// <summary>
        /// Only the Day display mode builds panels. Any other mode is reported through
        /// CgDebugUtil.WriteUnhandledCase and leaves both panels empty.
        /// </summary>
        private void SetupPanel()
        {
            EnDisplayMode displayMode = this.Document.Appearance.DisplayMode;

            switch (displayMode)
            {
            case EnDisplayMode.Day:
                this.SetupRowHeaderPanelByDay();
                this.SetupBodyPanelByDay();
                break;
            default:
                string methodName = "SetupPanel()";
                CgDebugUtil.WriteUnhandledCase(this, methodName, displayMode);
                break;
            }
        }

        private void SetupRowHeaderPanelByDay()
        {
            // These add three date header rows: year and month, day, and week.
            this.RowHeaderPanel.AddRow(BarRows.EnBarDateType.YearMonth);
            this.RowHeaderPanel.AddRow(BarRows.EnBarDateType.Day);
            this.RowHeaderPanel.AddRow(BarRows.EnBarDateType.Weekly);

            InAppearance appearance = this.Document.Appearance;

            DateTime columnDateTime = appearance.StartDate;
            TimeSpan periodTimeSpan = appearance.EndDate.Subtract(appearance.StartDate);

            // The loop runs up to and including periodTimeSpan.Days, so both end dates get a
            // column. Example: start on the 1st and end on the 3rd gives Days = 2 and three
            // columns. TimeSpan.Days drops any partial day.
            for (int dayIndex = 0; dayIndex <= periodTimeSpan.Days; dayIndex++)
            {
                this.RowHeaderPanel.AddColumn(columnDateTime);

                columnDateTime = columnDateTime.AddDays(1);
            }
        }

        private void SetupBodyPanelByDay()
        {
            InTaskCollection tasks = this.Document.Current.Tasks;

            // Rows are added in task order and take each task's visibility, so body row i matches
            // task i.
            for (int taskIndex = 0; taskIndex < tasks.Count; taskIndex++)
            {
                IgRow row = this.BodyPanel.AddRow();
                row.IsVisibled = tasks[taskIndex].IsVisibled;
            }

            // One body column is added per header column, which keeps the same index for the same
            // day in both panels.
            for (int dayIndex = 0; dayIndex < this.RowHeaderPanel.Columns.Count; dayIndex++)
            {
                this.BodyPanel.AddColumn();
            }
        }

        private void SetBodyPanelHolidays()
        {
            // Holidays
            InGanttChart ganttChart = this.OwnerGanttChart;
            Common.Framework.Applications.Documents.ProjectDocuments.IcProjectDocument projectDocument = ganttChart.OwnerMdiChildForm.ProjectDocument;
            Common.Framework.Applications.Documents.ProjectDocuments.IcHolidayCollection holidays = projectDocument.Property.Holidays;

            // Each body column is flagged from the date of the header column at the same index.
            // DateTime keys compare their full value, so a holiday stored with a time of day other
            // than the column's does not match.
            for (int columnIndex = 0; columnIndex < this.BodyPanel.Columns.Count; columnIndex++)
            {
                InBarBodyColumn bodyColumn = this.BodyPanel.Columns[columnIndex] as InBarBodyColumn;
                InBarRowHeaderColumn rowHeaderColumn = this.RowHeaderPanel.Columns[columnIndex] as InBarRowHeaderColumn;

                bodyColumn.IsHoliday = holidays.ContainsKey(rowHeaderColumn.DateTime);
            }
        }

        private void SetBodyPanelLineStyle()
        {
            IcGridSection gridSection = Common.Framework.Configurations.CcConfigurationUtil.GanttChart.GridSection;

            this.BodyPanel.LineStyle = gridSection.LineStyle;
        }

        private void SetupShape()
        {
            // Each task's bar is pointed at this grid's body panel.
            foreach (InTask task in Document.Current.Tasks)
            {
                task.Bar.OwnerBarBodyPanel = this.BodyPanel;
            }
        }

        #endregion

        #region Enum

        private enum EnUpdateMode
        {
            Initialize,
            HolidaysUpdated,
            LineStyleUpdated
        }

        #endregion
    }
}
