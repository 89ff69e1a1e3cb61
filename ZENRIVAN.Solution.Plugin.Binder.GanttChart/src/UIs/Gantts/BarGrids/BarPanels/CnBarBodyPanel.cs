/*
 * Gantt-chart bar area body panel. It supplies the grid's rows and columns and paints each visible
 * task's plan bar, the links between visible tasks, a zigzag line and an optional overlay shape,
 * both on screen and for each printed page. Mouse presses become tool requests that carry the hit
 * cell, the current bar mode, that row's plan and the context menu. Menu commands either switch
 * the bar mode here or are forwarded to the WBS grid's body panel. The zigzag is created during
 * construction and the shape is assigned from outside; both are disposed together when the panel
 * is disposed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Licenses;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Applications.Strips;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.MouseTools.GridDefaultMouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Common.Framework.Applications.Licenses;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanLeftMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanRightMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizeProgressMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.AddLinkMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.MovePlanMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.BarBodyCellMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels {
    /// <summary>
    /// Grid body panel for the bar side of the chart; rows are matched to tasks by index, so row
    /// N's plan is Tasks[N].Bar.Plan.
    /// </summary>
    public class CnBarBodyPanel : CgBodyPanel, InBarBodyPanel {
        #region 型定義

        #endregion

        #region 定数

        #endregion

        #region クラス変数

        #endregion

        #region インスタンス変数

        /// <summary>
        /// Created once in InitializeInstance and reused by every display and print pass, which
        /// call Prepare on it before collecting points; disposed and set to null in
        /// TerminateInstance.
        /// </summary>
        private InZigzag _zigzag;
        /// <summary>
        /// Overlay shape that is painted last on screen, above bars, links and the zigzag; the
        /// print path never draws it.
        /// </summary>
        private IgShape _shape;

        #endregion

        #region プロパティ

        /// <summary>
        /// オブジェクトを取得または設定します。
        /// </summary>
        /// <remarks>
        /// Returns or sets the shape.
        /// </remarks>
        /// <value>
        /// 各種オブジェクトです。
        /// </value>
        public IgShape Shape {
            // An alive value is stored as is; a null or dead value disposes the currently held
            // shape and clears the field, so assigning null both removes and disposes it.
            set {
                IgShape shape = value;
                if (CgInstanceUtil.IsAlived(shape)) {
                    _shape = shape;
                } else {
                    DisposeShape();
                }
            }
            get {
                return _shape;
            }
        }

        /// <summary>
        /// Casts the base owner grid to InBarGrid, so this panel only works under a grid
        /// implementing that interface; any other owner makes every member that goes through
        /// Document or Tasks throw an InvalidCastException.
        /// </summary>
        private InBarGrid OwnerGrid {
            get {
                return (InBarGrid)base.OwnerGrid;
            }
        }

        /// <summary>
        /// Resolved through OwnerGrid on each access, so it always reflects the document the owner
        /// grid currently holds.
        /// </summary>
        private InGanttChartDocument Document {
            get {
                return this.OwnerGrid.Document;
            }
        }

        /// <summary>
        /// Tasks of the document's current item; drawing loops over all of them and mouse requests
        /// index it by row number.
        /// </summary>
        private InTaskCollection Tasks {
            get {
                return this.Document.Current.Tasks;
            }
        }

        /// <summary>
        /// Read-only access for the drawing methods; the field is assigned only by
        /// InitializeInstance and TerminateInstance.
        /// </summary>
        private InZigzag Zigzag {
            get {
                return _zigzag;
            }
        }

        #endregion

        #region メソッド

        /*--------------------------------------------------------------------------*
         * 生成、破棄
         *--------------------------------------------------------------------------*/
        #region 生成
        /// <summary>
        /// フォームを初期化します。
        /// </summary>
        /// <remarks>
        /// Initializes the form.
        /// </remarks>
        public CnBarBodyPanel() {
            // Instance state (CanEdit off, zigzag created) is set before the designer builds the
            // context menu, so the zigzag already exists when the first paint arrives.
            this.InitializeInstance();
            this.InitializeComponent();
        }
        #endregion

        #region 破棄
        /// <summary>
        /// 使用されているリソースをすべて解放します。 
        /// マネージ オブジェクトであるコンポーネントと、
        /// アンマネージ リソースの両方を解放します。
        /// </summary>
        /// <remarks>
        /// Releases the unmanaged resources and optionally releases the managed resources.
        /// </remarks>
        ~CnBarBodyPanel() {
            // Passes false, so DisposeCore skips TerminateInstance and the zigzag and shape are
            // disposed only through an explicit dispose.
            this.Dispose(false);
        }

        /// <summary>
        /// 使用されているリソースに関連付けられたすべてのオブジェクトを解放します。
        /// </summary>
        /// <remarks>
        /// Cleans up all resources associated with this instance.
        /// </remarks>
        /// <param name="disposing">
        /// マネージ、アンマネージのすべてのリソースを破棄する場合、true
        /// 破棄 (アンマネージ) と終了処理 (マネージ) を行う場合、false
        /// </param>
        protected override void DisposeCore(bool disposing) {
            // Only an explicit dispose tears down the zigzag and the shape; the base cleanup runs
            // in both cases.
            if (disposing) {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion

        /*--------------------------------------------------------------------------*
         * コマンド
         *--------------------------------------------------------------------------*/
        private void _cmsMenuItem_Click(object sender, System.EventArgs e) {
            // Every menu item wires its Click event to this handler in InitializeComponent, and
            // its Name is the command key matched in ExecuteCommandCore.
            ToolStripItem item = sender as ToolStripItem;
            this.ExecuteCommand(item.Name);
        }

        /*--------------------------------------------------------------------------*
         * 描画
         *--------------------------------------------------------------------------*/
        #region プリンタ描画
        /// <summary>
        /// プリンタ描画のときの表示領域を描画します。
        /// </summary>
        /// <remarks>
        /// Paints the gantt chart area by printer.
        /// </remarks>
        /// <param name="graphics">
        /// 描画グラフィック
        /// </param>
        /// <param name="drawArea">
        /// 表示用描画エリア
        /// </param>
        /// <param name="printArgs">
        /// プリント引数
        /// </param>
        public override void DrawByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs) {
            // Grid cells are drawn first and bars, links and the zigzag second, so the shapes lie
            // on top of the cell backgrounds.
            this.DrawGridByPrinter(graphics, drawArea, printArgs);
            this.DrawShapeByPrinter(graphics, drawArea, printArgs);
        }
        #endregion

        /*--------------------------------------------------------------------------*
         * オーバーライド
         *--------------------------------------------------------------------------*/
        #region ストリップマネージャ処理
        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <remarks>
        /// Executes the command 
        /// </remarks>
        /// <param name="key">
        /// コマンドを特定するキー
        /// </param>
        protected override EgActions ExecuteCommandCore(string key) {
            // Every branch leaves the result at None, including forwarded and unknown keys.
            EgActions result = EgActions.None;
            switch (key) {
                // The toolbar item and the context menu item for the same mode share one action,
                // so either key switches the mode.
                case "_tsmiToolBarPlanMode":
                case "_tsmiContextBarBodyPlanMode":
                    result = this.ExecutePlanModeCommand();
                    break;
                case "_tsmiToolBarProgressMode":
                case "_tsmiContextBarBodyProgressMode":
                    result = this.ExecuteProgressModeCommand();
                    break;
                // These keys are handled by the WBS grid's body panel with the same key string;
                // whatever that call returns is ignored here.
                case "_tsmiContextBarBodyMilestone":
                case "_tsmiContextBarBodyRemoveLink":
                case "_tsmiContextBarBodyDisplayPlan":
                case "_tsmiContextBarBodyMoveAllPlan":
                case "_tsmiContextBarBodyColorPlanLine":
                case "_tsmiContextBarBodyColorPlanFill":
                case "_tsmiContextBarBodyColorProgressLine":
                case "_tsmiContextBarBodyColorProgressFill":
                case "_tsmiContextBarBodyColorProgressRate":
                    this.OwnerGrid.OwnerGanttChart.WbsGrid.BodyPanel.ExecuteCommand(key);
                    break;
                default:
                    // An unrecognized key is only written to the debug log and nothing is
                    // executed.
                    string methodName = "ExecuteCommandCore()";
                    CgDebugUtil.WriteUnhandledCase(this, methodName, key);
                    break;
            }

            return result;
        }
        #endregion

        #region マウスツール処理
        /// <summary>
        /// マウスツールリクエストを作成します。
        /// </summary>
        /// <remarks>
        /// Creates a mouse tool request.
        /// </remarks>
        /// <param name="mouseEventArgs">
        /// マウスイベント引数
        /// </param>
        /// <returns>
        /// マウスツールリクエスト
        /// </returns>
        protected override IgMouseToolRequest CreateMouseToolRequest(MouseEventArgs mouseEventArgs) {
            MouseEventArgs args = mouseEventArgs;

            // The mouse location is converted into whole-grid coordinates before the cell lookup,
            // so scrolling does not change which cell is hit.
            Point gridPoint = this.ConvertPointToGrid(args.Location);
            // The hit cell is cast to InBarCell; when no cell is hit, the value is null and flows
            // on as-is.
            InBarCell barCell = (InBarCell)this.GetCellAtGridPoint(gridPoint);

            // The bar mode is captured at press time, so the tools built from this request see the
            // mode that was in force when the press happened.
            EnBarMode mode = this.Document.Appearance.BarMode;

            InPlan plan = null;
            // A plan is looked up only when a cell was hit, by using the cell's row index as the
            // task index; otherwise the request carries a null plan.
            if (CgInstanceUtil.IsAlived(barCell)) {
                int row = barCell.OwnerRow.Index;
                plan = this.Tasks[row].Bar.Plan;
            }

            // Check marks and enabled states are refreshed on every mouse request, before the menu
            // is handed to the tool args, so a tool that shows it displays the current state.
            ContextMenuStrip contextMenu = _cmsBarBody;
            this.UpdateBarBodyContextItems();

            // The cell, mode, plan and menu are bundled into bar-specific args and wrapped with
            // this panel and the raw mouse event.
            InBarGridMouseToolArgs tempArgs = new CnBarGridMouseToolArgs(barCell, mode, plan, contextMenu);
            return new CgMouseToolRequest(this, args, tempArgs);
        }
        #endregion

        #region マウスツールビルダー処理
        /// <summary>
        /// マウスツールビルダーをマネージャに登録します。
        /// </summary>
        /// <remarks>
        /// Registers a mouse tool builder.
        /// </remarks>
        protected override void RegistMouseBuilder() {
            // The bar-specific tools (progress resize, left and right plan resize, link add, plan
            // move, body cell) are registered ahead of the generic grid default builder, which
            // comes last.
            this.AddMouseToolBuilder(new CnResizeProgressMouseToolBuilder());
            this.AddMouseToolBuilder(new CnResizePlanLeftMouseToolBuilder());
            this.AddMouseToolBuilder(new CnResizePlanRightMouseToolBuilder());
            this.AddMouseToolBuilder(new CnAddLinkMouseToolBuilder());
            this.AddMouseToolBuilder(new CnMovePlanMouseToolBuilder());
            this.AddMouseToolBuilder(new CnBarBodyCellMouseToolBuilder());
            this.AddMouseToolBuilder(new CgGridDefaultMouseToolBuilder());
        }
        #endregion

        #region 行/列処理
        /// <summary>
        /// 行コレクションを作成します。
        /// </summary>
        /// <remarks>
        /// Creates a row collection.
        /// </remarks>
        /// <returns>
        /// 行コレクション
        /// </returns>
        protected override IgRowCollection CreateRows() {
            // Supplies the bar-specific row collection that the base grid uses for its rows.
            return new CnBarRowCollection();
        }
        /// <summary>
        /// 列コレクションを作成します。
        /// </summary>
        /// <remarks>
        /// Creates a column collection.
        /// </remarks>
        /// <returns>
        /// 列コレクション
        /// </returns>
        protected override IgColumnCollection CreateColumns() {
            // Supplies the bar-specific column collection; on this side each column is one day.
            return new CnBarColumnCollection();
        }
        /// <summary>
        /// 行を作成します。
        /// </summary>
        /// <remarks>
        /// Creates a row.
        /// </remarks>
        /// <returns>
        /// 行
        /// </returns>
        protected override IgRow CreateRow() {
            // Each new row is bound to this panel.
            return new CnBarBodyRow(this);
        }
        /// <summary>
        /// 列を作成します。
        /// </summary>
        /// <remarks>
        /// Create a column.
        /// </remarks>
        /// <returns>
        /// 列
        /// </returns>
        protected override IgColumn CreateColumn() {
            // Each new column is bound to this panel.
            return new CnBarBodyColumn(this);
        }
        #endregion

        #region 描画処理
        /// <summary>
        /// コントロール状態で描画します。
        /// </summary>
        /// <remarks>
        /// Paints the gantt chart area by display.
        /// </remarks>
        /// <param name="graphics">
        /// 描画グラフィック
        /// </param>
        /// <param name="drawArea">
        /// 表示用描画エリア
        /// </param>
        protected override void DrawByDisplay(Graphics graphics, Rectangle drawArea) {
            // Same order as printing: grid first, then shapes on top.
            this.DrawGridByDisplay(graphics, drawArea);
            this.DrawShapeByDisplay(graphics, drawArea);
        }
        /// <summary>
        /// コントロール状態でグリッドを描画します。
        /// </summary>
        /// <remarks>
        /// Paints the gantt chart grid area by display.
        /// </remarks>
        /// <param name="graphics">
        /// 描画グラフィック
        /// </param>
        /// <param name="drawArea">
        /// 表示用描画エリア
        /// </param>
        protected override void DrawGridByDisplay(Graphics graphics, Rectangle drawArea) {
            // The base grid is drawn first, then the trial text from the global license provider,
            // so the text sits on the grid but under the bars drawn afterwards.
            base.DrawGridByDisplay(graphics, drawArea);

            IgLicenseManager licenseManager = CgLicenseManager.Global;
            // Assumes the global provider implements IcLicenseProvider; the cast fails otherwise.
            IcLicenseProvider licenseProvider = (IcLicenseProvider)licenseManager.Provider;
            licenseProvider.DrawTrialText(graphics, drawArea);
        }
        /// <summary>
        /// プリンタ状態でグリッドを描画します。
        /// </summary>
        /// <remarks>
        /// Paints the gantt chart grid area by printer.
        /// </remarks>
        /// <param name="graphics">
        /// 描画グラフィック
        /// </param>
        /// <param name="drawArea">
        /// 表示用描画エリア
        /// </param>
        /// <param name="printArgs">
        /// プリント引数
        /// </param>
        protected override void DrawGridByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs) {
            // Print args must be gantt-chart print args; page ranges come from the current date
            // page and task page.
            InGanttChartPrintArgs ganttChartPrintArgs = (InGanttChartPrintArgs)printArgs;

            // 開始日付と終了日付を取得します
            int firstDay = ganttChartPrintArgs.DatePageInfo.CurrentPage.StartIndex;
            int lastDay = ganttChartPrintArgs.DatePageInfo.CurrentPage.EndIndex;
            // 開始タスク行と終了タスク行を取得します
            int firstTask = ganttChartPrintArgs.TaskPageInfo.CurrentPage.StartIndex;
            int lastTask = ganttChartPrintArgs.TaskPageInfo.CurrentPage.EndIndex;
            // With no rows or columns there is nothing to position or draw, and indexing
            // Columns[firstDay] would fail.
            if (base.Rows.Count > 0 && base.Columns.Count > 0) {
                // プリント描画位置を計算します
                base.Rows.CalculateTop(firstTask);
                base.Columns.CalculateLeft(firstDay);

                // 幅を再調整します
                if (firstDay + ganttChartPrintArgs.DayPerPage > lastDay) {
                    drawArea.Width = (lastDay - firstDay + 1) * base.Columns[firstDay].Width;
                }

                // 高さを再調整します
                if (firstTask + ganttChartPrintArgs.TaskPerPage > lastTask) {
                    drawArea.Height = (lastTask - firstTask + 1) * base.Rows[firstTask].Height;
                }

                // boundTop walks down the page; hidden rows are skipped without advancing it, and
                // the loop stops once a row would start at or below the area's bottom.
                int boundTop = drawArea.Y;
                for (int currRowIndex = firstTask; currRowIndex <= lastTask; currRowIndex++) {
                    if (boundTop >= drawArea.Bottom) {
                        break;
                    }

                    IgRow row = base.Rows[currRowIndex];
                    if (row.IsVisibled) {
                        // firstDay tells the row which day column begins this page.
                        row.Draw(graphics, drawArea, boundTop, firstDay);
                        boundTop += row.Height;
                    }
                }
            }
        }
        #endregion

        /*--------------------------------------------------------------------------*
         * インスタンス変数
         *--------------------------------------------------------------------------*/
        /// <summary>
        /// インスタンス変数を初期化します。
        /// </summary>
        /// <remarks>
        /// Initializes the instance variable.
        /// </remarks>
        /// <returns>
        /// なし
        /// </returns>
        private void InitializeInstance() {
            // Cells on the bar side are not edited directly.
            this.CanEdit = false;

            // Creating the zigzag here means it exists for the panel's whole life until
            // TerminateInstance.
            _zigzag = this.CreateZigzag();
        }
        /// <summary>
        /// インスタンス変数を破棄します。
        /// </summary>
        /// <remarks>
        /// Terminates the instance variable.
        /// </remarks>
        /// <returns>
        /// なし
        /// </returns>
        private void TerminateInstance() {
            // Both owned objects are released; each dispose method also nulls its field.
            this.DisposeZigzag();
            this.DisposeShape();
        }

        /// <summary>
        /// ジグザグを作成します。
        /// </summary>
        /// <remarks>
        /// Creates a Zigzag.
        /// </remarks>
        /// <returns>
        /// ジグザグ
        /// </returns>
        private InZigzag CreateZigzag() {
            // The zigzag is bound to this panel.
            return new CnZigzag(this);
        }

        /// <summary>
        /// ジグザグを破棄します。
        /// </summary>
        /// <remarks>
        /// Disposes the Zigzag.
        /// </remarks>
        /// <returns>
        /// なし
        /// </returns>
        private void DisposeZigzag() {
            // Disposed only when still alive; the field is then set to null, so a second call does
            // nothing.
            if (CgInstanceUtil.IsAlived(_zigzag)) {
                _zigzag.Dispose();
            }

            _zigzag = null;
        }

        /// <summary>
        /// 図形オブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// Disposes the Shape.
        /// </remarks>
        /// <returns>
        /// なし
        /// </returns>
        private void DisposeShape() {
            // Same pattern as the zigzag; the Shape setter also calls this when it is given a dead
            // or null value.
            if (CgInstanceUtil.IsAlived(_shape)) {
                _shape.Dispose();
            }

            _shape = null;
        }

        /// <summary>
        /// コンテキストメニューを更新します。
        /// </summary>
        /// <remarks>
        /// Updates the bar body context item.
        /// </remarks>
        private void UpdateBarBodyContextItems() {
            // All updates go through the global strip manager, not the item properties directly.
            IgStripManager stripManager = CgStripManager.Global;
            InGanttChart ganttChart = this.OwnerGrid.OwnerGanttChart;
            InAppearance appearance = this.Document.Appearance;

            bool flag = false;

            // The plan and progress items are checked from the current appearance flags.
            flag = appearance.IsPlanMode;
            stripManager.SetMenuItemChecked(_tsmiContextBarBodyPlanMode, flag);

            flag = appearance.IsProgressMode;
            stripManager.SetMenuItemChecked(_tsmiContextBarBodyProgressMode, flag);

            // Milestone is the one item whose check state and enabled state both come from the
            // chart.
            flag = ganttChart.IsMilestone;
            stripManager.SetMenuItemChecked(_tsmiContextBarBodyMilestone, flag);

            flag = ganttChart.IsEnabledMilestone;
            stripManager.SetItemEnabled(_tsmiContextBarBodyMilestone, flag);

            // Link removal is enabled only when the chart reports a removable link.
            flag = ganttChart.IsEnabledRemoveLink;
            stripManager.SetItemEnabled(_tsmiContextBarBodyRemoveLink, flag);

            // The remaining items, including the color submenu parent, are enabled only when the
            // chart has an active task.
            flag = ganttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiContextBarBodyDisplayPlan, flag);

            flag = ganttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiContextBarBodyMoveAllPlan, flag);

            flag = ganttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiContextBarBodyColorChange, flag);

            flag = ganttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiContextBarBodyColorPlanLine, flag);

            flag = ganttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiContextBarBodyColorPlanFill, flag);

            flag = ganttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiContextBarBodyColorProgressLine, flag);

            flag = ganttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiContextBarBodyColorProgressFill, flag);

            flag = ganttChart.IsExistsActiveTask;
            stripManager.SetItemEnabled(_tsmiContextBarBodyColorProgressRate, flag);
        }

        /// <summary>
        /// コントロール状態で図形を描画します。
        /// </summary>
        /// <remarks>
        /// Paints the gantt chart shape area by display.
        /// </remarks>
        /// <param name="graphics">
        /// 描画グラフィック
        /// </param>
        /// <param name="drawArea">
        /// 表示用描画エリア
        /// </param>
        private void DrawShapeByDisplay(Graphics graphics, Rectangle drawArea) {
            // The first visible row and column come from the owner grid's scroll values when
            // scrolling is allowed on that axis, otherwise 0.
            int firstRowIndex = (this.CanRowScroll) ? this.OwnerGrid.RowScrollValue : 0;
            int firstColumnIndex = (this.CanColumnScroll) ? this.OwnerGrid.ColumnScrollValue : 0;

            // An out-of-range scroll index would make Columns[...] or Rows[...] throw, so nothing
            // is drawn in that case.
            if (firstRowIndex < this.Rows.Count && firstColumnIndex < this.Columns.Count) {
                // Shapes use whole-grid coordinates; the shift puts the first visible cell at the
                // origin. With column Left 400 and row Top 180, a point at (450, 200) is drawn at
                // (50, 20).
                graphics.ResetTransform();
                graphics.TranslateTransform(-this.Columns[firstColumnIndex].Left, -this.Rows[firstRowIndex].Top);

                InAppearance appearance = this.Document.Appearance;
                InZigzag zigzag = this.Zigzag;
                // The zigzag is reset from the appearance on every pass before this pass collects
                // points for it.
                zigzag.Prepare(appearance.IsZigzag, appearance.ZigzagDate);

                InTaskCollection tasks = this.Tasks;
                // On screen the progress bar is always drawn; the rate text appears only in
                // progress mode.
                bool isDrawRate = (this.Document.Appearance.IsProgressMode);
                for (int i = 0; i < tasks.Count; i++) {
                    InTask task = tasks[i];
                    if (task.IsVisibled) {
                        InPlan plan = task.Bar.Plan;
                        plan.IsDrawProgress = true;
                        plan.Progress.IsDrawRate = isDrawRate;

                        // During a mouse drag, points are not recalculated, so the points from the
                        // previous calculation are drawn as they are.
                        if (!this.IsMouseDragging) {
                            plan.CalculatePoints();
                        }
                        plan.Draw(graphics);

                        // Zigzag points are gathered only from normal plans, and only while the
                        // zigzag is enabled.
                        if (zigzag.CanZigzag && plan.IsNormal) {
                            zigzag.CalculatePoints(plan);
                        }
                    }
                }

                // Links are drawn in a second pass so they lie above every bar; a link is drawn
                // only when both its source and destination tasks are visible.
                for (int i = 0; i < tasks.Count; i++) {
                    InTask task = tasks[i];
                    if (task.IsVisibled) {
                        InPlan plan = task.Bar.Plan;
                        for (int j = 0; j < plan.Links.Count; j++) {
                            InLink link = plan.Links[j];
                            InTask destinationTask = link.DestinationPlan.OwnerBar.OwnerTask;
                            if (destinationTask.IsVisibled) {
                                if (!this.IsMouseDragging) {
                                    link.CalculatePoints();
                                }
                                link.Draw(graphics);
                            }
                        }
                    }
                }

                // The zigzag goes above the links, and the shape is drawn last so it stays on top.
                zigzag.Draw(graphics);
                if (CgInstanceUtil.IsAlived(this._shape)) {
                    this._shape.Draw(graphics);
                }

                // Resetting the transform keeps the offset from leaking into later drawing on the
                // same graphics.
                graphics.ResetTransform();
            }
        }
        /// <summary>
        /// プリンタ状態で図形を描画します。
        /// </summary>
        /// <remarks>
        /// Paints the gantt chart shape area by printer.
        /// </remarks>
        /// <param name="graphics">
        /// 描画グラフィック
        /// </param>
        /// <param name="drawArea">
        /// 表示用描画エリア
        /// </param>
        /// <param name="printArgs">
        /// プリント引数
        /// </param>
        private void DrawShapeByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs) {
            // Unlike the grid print path, this guard checks that the page's first indices fall
            // inside the collections, not just that they are non-empty.
            InGanttChartPrintArgs ganttChartPrintArgs = (InGanttChartPrintArgs)printArgs;

            // 開始日付と終了日付を取得します
            int firstDay = ganttChartPrintArgs.DatePageInfo.CurrentPage.StartIndex;
            int lastDay = ganttChartPrintArgs.DatePageInfo.CurrentPage.EndIndex;
            // 開始タスク行と終了タスク行を取得します
            int firstTask = ganttChartPrintArgs.TaskPageInfo.CurrentPage.StartIndex;
            int lastTask = ganttChartPrintArgs.TaskPageInfo.CurrentPage.EndIndex;

            if (firstTask < this.Rows.Count && firstDay < this.Columns.Count) {
                // 幅を再調整します
                if (firstDay + ganttChartPrintArgs.DayPerPage > lastDay) {
                    drawArea.Width = (lastDay - firstDay + 1) * base.Columns[firstDay].Width;
                }

                // 高さを再調整します
                if (firstTask + ganttChartPrintArgs.TaskPerPage > lastTask) {
                    drawArea.Height = (lastTask - firstTask + 1) * base.Rows[firstTask].Height;
                }

                // X軸、Y軸の描画クリッピングを行います
                graphics.ResetClip();
                graphics.SetClip(drawArea);
                graphics.ResetTransform();
                // This also adds the page position: with Columns[firstDay].Left 1200 and
                // drawArea.Left 100, the shift is -1100, so a bar at x 1250 prints at x 150.
                graphics.TranslateTransform(-this.Columns[firstDay].Left + drawArea.Left, -this.Rows[firstTask].Top + drawArea.Top);

                InAppearance appearance = this.Document.Appearance;
                InZigzag zigzag = this.Zigzag;
                zigzag.Prepare(appearance.IsZigzag, appearance.ZigzagDate);

                InTaskCollection tasks = this.Tasks;
                // Whether the progress bar and its rate appear is chosen by the print settings,
                // not by the bar mode.
                bool isDrawProgressBar = ganttChartPrintArgs.IsDrawProgressBar;
                bool isDrawProgressRate = ganttChartPrintArgs.IsDrawProgressRate;
                for (int i = 0; i < tasks.Count; i++) {
                    InTask task = tasks[i];
                    if (task.IsVisibled) {
                        InPlan plan = task.Bar.Plan;
                        plan.IsDrawProgress = isDrawProgressBar;
                        plan.Progress.IsDrawRate = isDrawProgressRate;

                        // There is no drag while printing, so points are always recalculated
                        // against the print layout.
                        plan.CalculatePoints();
                        plan.Draw(graphics);

                        if (zigzag.CanZigzag && plan.IsNormal) {
                            zigzag.CalculatePoints(plan);
                        }
                    }
                }

                for (int i = 0; i < tasks.Count; i++) {
                    InTask task = tasks[i];
                    if (task.IsVisibled) {
                        InPlan plan = task.Bar.Plan;
                        for (int j = 0; j < plan.Links.Count; j++) {
                            InLink link = plan.Links[j];
                            InTask destinationTask = link.DestinationPlan.OwnerBar.OwnerTask;
                            if (destinationTask.IsVisibled) {
                                link.CalculatePoints();
                                link.Draw(graphics);
                            }
                        }
                    }
                }

                // The overlay shape is not printed; the clip and transform are reset for the next
                // page.
                zigzag.Draw(graphics);
                graphics.ResetClip();
                graphics.ResetTransform();
            }
        }

        /// <summary>
        /// Switching the mode changes the document appearance and repaints; CreateMouseToolRequest
        /// and UpdateBarBodyContextItems read the new value the next time they run.
        /// </summary>
        private EgActions ExecutePlanModeCommand() {
            this.Document.Appearance.BarMode = EnBarMode.Plan;

            this.Redraw();
            return EgActions.None;
        }

        /// <summary>
        /// Mirror of ExecutePlanModeCommand for progress mode.
        /// </summary>
        private EgActions ExecuteProgressModeCommand() {
            this.Document.Appearance.BarMode = EnBarMode.Progress;

            this.Redraw();
            return EgActions.None;
        }

        #region プロジェクトデザイナ作成コード
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Passed into every mouse tool request built by CreateMouseToolRequest.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip _cmsBarBody;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyRemoveLink;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyPlanMode;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyProgressMode;
        private System.Windows.Forms.ToolStripSeparator _tssContextBarBodySeparator1;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyMilestone;
        private System.Windows.Forms.ToolStripSeparator _tssContextBarBodySeparator2;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyDisplayPlan;
        private System.Windows.Forms.ToolStripSeparator _tssContextBarBodySeparator3;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyMoveAllPlan;
        private System.Windows.Forms.ToolStripSeparator _tssContextBarBodySeparator4;
        /// <summary>
        /// Parent of the color submenu; it has no Click handler, and only its drop-down items send
        /// commands.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyColorChange;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyColorPlanLine;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyColorPlanFill;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyColorProgressLine;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyColorProgressFill;
        private System.Windows.Forms.ToolStripMenuItem _tsmiContextBarBodyColorProgressRate;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // The context menu was created with this container, so it is disposed here only when
            // disposing is true.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。コード エディタで 
        /// このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnBarBodyPanel));
            this._cmsBarBody = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsmiContextBarBodyPlanMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextBarBodyProgressMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextBarBodySeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextBarBodyMilestone = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextBarBodySeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextBarBodyRemoveLink = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextBarBodySeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextBarBodyDisplayPlan = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextBarBodyMoveAllPlan = new System.Windows.Forms.ToolStripMenuItem();
            this._tssContextBarBodySeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._tsmiContextBarBodyColorChange = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextBarBodyColorPlanLine = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextBarBodyColorPlanFill = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextBarBodyColorProgressLine = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextBarBodyColorProgressFill = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiContextBarBodyColorProgressRate = new System.Windows.Forms.ToolStripMenuItem();

            this._cmsBarBody.SuspendLayout();
            this.SuspendLayout();

            // 
            // _cmsBarBody
            // 
            this._cmsBarBody.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextBarBodyPlanMode,
            this._tsmiContextBarBodyProgressMode,
            this._tssContextBarBodySeparator1,
            this._tsmiContextBarBodyMilestone,
            this._tssContextBarBodySeparator2,
            this._tsmiContextBarBodyRemoveLink,
            this._tssContextBarBodySeparator3,
            this._tsmiContextBarBodyDisplayPlan,
            this._tsmiContextBarBodyMoveAllPlan,
            this._tssContextBarBodySeparator4,
            this._tsmiContextBarBodyColorChange});
            this._cmsBarBody.Name = "_cmsWbsBody";
            this._cmsBarBody.Size = new System.Drawing.Size(161, 182);
            // 
            // _tsmiContextBarBodyPlanMode
            // 
            this._tsmiContextBarBodyPlanMode.Checked = true;
            this._tsmiContextBarBodyPlanMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this._tsmiContextBarBodyPlanMode.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextBarBodyPlanMode.Image")));
            this._tsmiContextBarBodyPlanMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiContextBarBodyPlanMode.Name = "_tsmiContextBarBodyPlanMode";
            this._tsmiContextBarBodyPlanMode.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyPlanMode.Text = "計画モード";
            this._tsmiContextBarBodyPlanMode.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tsmiContextBarBodyProgressMode
            // 
            this._tsmiContextBarBodyProgressMode.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextBarBodyProgressMode.Image")));
            this._tsmiContextBarBodyProgressMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiContextBarBodyProgressMode.Name = "_tsmiContextBarBodyProgressMode";
            this._tsmiContextBarBodyProgressMode.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyProgressMode.Text = "進捗モード";
            this._tsmiContextBarBodyProgressMode.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tssContextBarBodySeparator1
            // 
            this._tssContextBarBodySeparator1.Name = "_tssContextBarBodySeparator1";
            this._tssContextBarBodySeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // _tsmiContextBarBodyMilestone
            // 
            this._tsmiContextBarBodyMilestone.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextBarBodyMilestone.Image")));
            this._tsmiContextBarBodyMilestone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiContextBarBodyMilestone.Name = "_tsmiContextBarBodyMilestone";
            this._tsmiContextBarBodyMilestone.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyMilestone.Text = "マイルストーン";
            this._tsmiContextBarBodyMilestone.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tssContextBarBodySeparator2
            // 
            this._tssContextBarBodySeparator2.Name = "_tssContextBarBodySeparator2";
            this._tssContextBarBodySeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // _tsmiContextBarBodyRemoveLink
            // 
            this._tsmiContextBarBodyRemoveLink.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextBarBodyRemoveLink.Image")));
            this._tsmiContextBarBodyRemoveLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiContextBarBodyRemoveLink.Name = "_tsmiContextBarBodyRemoveLink";
            this._tsmiContextBarBodyRemoveLink.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyRemoveLink.Text = "リンク削除";
            this._tsmiContextBarBodyRemoveLink.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tssContextBarBodySeparator3
            // 
            this._tssContextBarBodySeparator3.Name = "_tssContextBarBodySeparator3";
            this._tssContextBarBodySeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // _tsmiContextBarBodyDisplayPlan
            // 
            this._tsmiContextBarBodyDisplayPlan.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextBarBodyDisplayPlan.Image")));
            this._tsmiContextBarBodyDisplayPlan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiContextBarBodyDisplayPlan.Name = "_tsmiContextBarBodyDisplayPlan";
            this._tsmiContextBarBodyDisplayPlan.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyDisplayPlan.Text = "計画先頭表示";
            this._tsmiContextBarBodyDisplayPlan.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tsmiContextBarBodyMoveAllPlan
            // 
            this._tsmiContextBarBodyMoveAllPlan.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextBarBodyMoveAllPlan.Image")));
            this._tsmiContextBarBodyMoveAllPlan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiContextBarBodyMoveAllPlan.Name = "_tsmiContextBarBodyMoveAllPlan";
            this._tsmiContextBarBodyMoveAllPlan.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyMoveAllPlan.Text = "全計画移動...";
            this._tsmiContextBarBodyMoveAllPlan.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tssContextBarBodySeparator4
            // 
            this._tssContextBarBodySeparator4.Name = "_tssContextBarBodySeparator4";
            this._tssContextBarBodySeparator4.Size = new System.Drawing.Size(157, 6);
            // 
            // _tsmiContextBarBodyColorChange
            // 
            this._tsmiContextBarBodyColorChange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiContextBarBodyColorPlanLine,
            this._tsmiContextBarBodyColorPlanFill,
            this._tsmiContextBarBodyColorProgressLine,
            this._tsmiContextBarBodyColorProgressFill,
            this._tsmiContextBarBodyColorProgressRate});
            this._tsmiContextBarBodyColorChange.Image = ((System.Drawing.Image)(resources.GetObject("_tsmiContextBarBodyColorChange.Image")));
            this._tsmiContextBarBodyColorChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tsmiContextBarBodyColorChange.Name = "_tsmiContextBarBodyColorChange";
            this._tsmiContextBarBodyColorChange.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyColorChange.Text = "各色変更";
            // 
            // _tsmiContextBarBodyColorPlanLine
            // 
            this._tsmiContextBarBodyColorPlanLine.Name = "_tsmiContextBarBodyColorPlanLine";
            this._tsmiContextBarBodyColorPlanLine.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyColorPlanLine.Text = "計画外枠色...";
            this._tsmiContextBarBodyColorPlanLine.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tsmiContextBarBodyColorPlanFill
            // 
            this._tsmiContextBarBodyColorPlanFill.Name = "_tsmiContextBarBodyColorPlanFill";
            this._tsmiContextBarBodyColorPlanFill.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyColorPlanFill.Text = "計画内部色...";
            this._tsmiContextBarBodyColorPlanFill.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tsmiContextBarBodyColorProgressLine
            // 
            this._tsmiContextBarBodyColorProgressLine.Name = "_tsmiContextBarBodyColorProgressLine";
            this._tsmiContextBarBodyColorProgressLine.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyColorProgressLine.Text = "進捗外枠色...";
            this._tsmiContextBarBodyColorProgressLine.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tsmiContextBarBodyColorProgressFill
            // 
            this._tsmiContextBarBodyColorProgressFill.Name = "_tsmiContextBarBodyColorProgressFill";
            this._tsmiContextBarBodyColorProgressFill.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyColorProgressFill.Text = "進捗内部色...";
            this._tsmiContextBarBodyColorProgressFill.Click += new System.EventHandler(this._cmsMenuItem_Click);
            // 
            // _tsmiContextBarBodyColorProgressRate
            // 
            this._tsmiContextBarBodyColorProgressRate.Name = "_tsmiContextBarBodyColorProgressRate";
            this._tsmiContextBarBodyColorProgressRate.Size = new System.Drawing.Size(160, 22);
            this._tsmiContextBarBodyColorProgressRate.Text = "進捗率文字色...";
            this._tsmiContextBarBodyColorProgressRate.Click += new System.EventHandler(this._cmsMenuItem_Click);

            this._cmsBarBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
