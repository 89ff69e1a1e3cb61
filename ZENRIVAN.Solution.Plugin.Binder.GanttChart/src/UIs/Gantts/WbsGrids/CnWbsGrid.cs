/*
 * A three-column WBS grid (number, name, member) that stands beside the bar grid of a Gantt chart
 * and follows it. Row scroll position and mouse wheel input go to the bar grid, so both grids move
 * together. Row operations and menu commands go to the body panel. Setup builds the header row and
 * columns, creates one body row per task in the document, and fills the name and member cells.
 * Setup needs OwnerGanttChart, its bar grid and its document to be set first. Adding, inserting
 * and removing columns is reported as unsupported.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Expanders;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.Wbses;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.General.WinGridControl;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids {
    /// <summary>
    ///  工期グリッドクラス
    ///
    /// 【スーパ クラス：ZENRIVAN.General.WinGridControl.CgGrid】
    /// 【インターフェース：InWbsGrid】
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1124:DoNotUseRegions", Justification = "Reviewed.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "Reviewed.")]
    public class CnWbsGrid : CgGrid, InWbsGrid {
        /// <summary>
        /// These are the on-screen widths of the No, Name and Member columns, 310 in total.
        /// DrawByPrinter replaces them with widths based on the print area.
        /// </summary>
        private const int _DEFAULT_NO_WIDTH = 30;
        private const int _DEFAULT_NAME_WIDTH = 200;
        private const int _DEFAULT_MEMBER_WIDTH = 80;

        #region フィールド宣言
        /// <summary>
        /// Holds designer components; Dispose releases them when disposing is true.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The chart that owns this grid. Nearly every property and setup step reads through it, so
        /// it must be assigned before Setup, printing or scrolling.
        /// </summary>
        private InGanttChart _ownerGanttChart = null;
        #endregion

        #region 初期化／終了処理系メソッド
        /// <summary>
        ///  コンポーネントクラスのインスタンスの終了処理で使用するしないに関わらず解放する（デザイナー識別子）
        /// </summary>
        /// <param name="disposing">[I/-] 明示的な破棄が呼ばれたか</param>
        protected override void Dispose(bool disposing) {
            // Frees designer components only on explicit disposal, then always calls the base
            // Dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  コンポーネントクラスのインスタンスの初期化で使用するプロパティ値を指定する（デザイナー識別子）
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1308:VariableNamesMustNotBePrefixed", Justification = "Reviewed."), SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Reviewed.")]
        private void InitializeComponent() {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6.0F, 12.0F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "CnWbsGrid";
            ResumeLayout(false);
        }
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        ///  コンストラクタ
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Reviewed."), SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "Reviewed.")]
        public CnWbsGrid() {
            // The owner is cleared before the designer settings are applied.
            InitializeInstance();

            InitializeComponent();
        }

        /// <summary>
        ///  デストラクタ
        /// </summary>
        ~CnWbsGrid() {
            Dispose(false);
        }
        #endregion

        #region Dispose系処理
        /// <summary>
        ///  Disposeの内部処理
        /// </summary>
        /// <param name="disposing">[I/-] 明示的な破棄が呼ばれたか</param>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Reviewed.")]
        protected override void DisposeCore(bool disposing) {
            // Clears the owner reference only on explicit disposal, so a disposed grid no longer
            // reaches the chart.
            if (disposing) {
                // 破棄可能な未管理リソースの解放
                TerminateInstance();
            }

            // 破棄不可能な未管理リソースの解放
            base.DisposeCore(disposing);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// [I/O] 親ガントチャートを取得／設定する
        /// getter     :親ガントチャートを取得します。
        /// setter     :親ガントチャートを設定します。
        /// </summary>
        public InGanttChart OwnerGanttChart {
            get {
                return _ownerGanttChart;
            }
            set {
                this._ownerGanttChart = value;
            }
        }

        /// <summary>
        /// [I/O] ドキュメント
        /// getter     :ドキュメントを取得します。
        /// </summary>
        public InGanttChartDocument Document {
            get {
                // There is no IsValidOwnerGanttChart check here, so the owner must already be set.
                return OwnerGanttChart.Document;
            }
        }

        /// <summary>
        ///  行スクロール値を取得する
        /// </summary>
        /// <remarks>行スクロール機能を実装する場合は，当プロパティをオーバーライドして，行スクロールが有効な場合の処理を実装する．</remarks>
        public override int RowScrollValue {
            get {
                // The grid keeps no scroll value of its own: the value read here is always the bar
                // grid's.
                return ((IgGrid)OwnerGanttChart.BarGrid).RowScrollValue;
            }
            set {
                int wkRowScrollValue = value;

                // バーグリッドと行スクロール同期
                if(IsValidOwnerGanttChart && OwnerGanttChart.IsValidBarGrid) {
                    int barRowScrollValue = ((IgGrid)OwnerGanttChart.BarGrid).RowScrollValue;

                    // Skips the write and redraw when the bar grid is already at that value, which
                    // also stops a loop if the bar grid pushes its value back here.
                    if(wkRowScrollValue != barRowScrollValue) {
                        ((IgGrid)OwnerGanttChart.BarGrid).RowScrollValue = wkRowScrollValue;
                        ((IgGrid)OwnerGanttChart.BarGrid).Redraw(false);
                    }
                }
            }
        }

        /// <summary>
        ///  行スクロールのスクロール範囲上限値を取得する
        /// </summary>
        /// <remarks>行スクロール機能を実装する場合は，当プロパティをオーバーライドして，行スクロールが有効な場合の処理を実装する．</remarks>
        public override int RowScrollMaxValue {
            get {
                if(IsValidOwnerGanttChart && OwnerGanttChart.IsValidBarGrid) {
                    return ((IgGrid)OwnerGanttChart.BarGrid).RowScrollMaxValue;
                }
                else {
                    // Int32.MinValue is returned when no valid bar grid exists to give a real
                    // range.
                    return Int32.MinValue;
                }
            }
        }

        /// <summary>
        ///  当オブジェクトが有効な親ガントチャートを保持しているかどうか
        /// </summary>
        protected bool IsValidOwnerGanttChart {
            get {
                return CgInstanceUtil.IsAlived(this._ownerGanttChart);
            }
        }
        #endregion

        #region プロパティ（親ガントチャート経由）
        /// <summary>
        ///  当オブジェクトが有効なドキュメントを保持しているかどうか
        /// </summary>
        protected bool IsValidDocument {
            get {
                return IsValidOwnerGanttChart && CgInstanceUtil.IsAlived(OwnerGanttChart.Document);
            }
        }
        #endregion

        #region プロパティ（オーバーライド）
        /// <summary>
        ///  行ヘッダパネルクラスのプロパティ
        /// </summary>
        protected new InWbsRowHeaderPanel RowHeaderPanel {
            get {
                // Casts the base panel to the WBS type. This works because CreateRowHeaderPanel
                // builds a CnWbsRowHeaderPanel; ColumnHeaderPanel and BodyPanel below rely on
                // their factory methods in the same way.
                return (InWbsRowHeaderPanel)((CgGrid)this).RowHeaderPanel;
            }
        }

        /// <summary>
        ///  列ヘッダパネルクラスのプロパティ
        /// </summary>
        protected new InWbsColumnHeaderPanel ColumnHeaderPanel {
            get {
                return (InWbsColumnHeaderPanel)((CgGrid)this).ColumnHeaderPanel;
            }
        }

        /// <summary>
        ///  ボディパネルクラスのプロパティ
        /// </summary>
        protected new InWbsBodyPanel BodyPanel {
            get {
                return (InWbsBodyPanel)((CgGrid)this).BodyPanel;
            }
        }
        #endregion

        #region イベント関連メソッド（オーバーライド）
        /// <summary>
        ///  イベント処理：グリッド読み込み時
        /// </summary>
        /// <param name="e">[I/-] イベント</param>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // Runs after the base load, and turns off this grid's own row scrolling.
            InitializeUserControl();
        }

        /// <summary>
        /// The on mouse wheel.
        /// </summary>
        /// <param name="e">
        /// [I/-] The e.
        /// </param>
        protected override void OnMouseWheel(MouseEventArgs e) {
            ((IgGrid)OwnerGanttChart.BarGrid).RotateMouseWheel(e);
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        ///  セットアップを行う
        /// </summary>
        public void Setup() {
            // The panels must be built first, because SetupBodyCell reads rows by task index and
            // cells by column index.
            SetupPanel();

            SetupBodyCell();
        }

        /// <summary>
        ///  行を最後に追加する
        /// </summary>
        public override void AddRow() {
            BodyPanel.AddRow();
        }

        /// <summary>
        ///  行を最後に追加する
        /// </summary>
        /// <param name="row">[I/-] 追加する行</param>
        public override void AddRow(IgRow row) {
            BodyPanel.AddRow(row);
        }

        /// <summary>
        ///  行を挿入する
        /// </summary>
        /// <param name="index">[I/-] 挿入先の配列添え字</param>
        public override void InsertRow(int index) {
            BodyPanel.InsertRow(index);
        }

        /// <summary>
        ///  行を挿入する
        /// </summary>
        /// <param name="index">[I/-] 挿入先の配列添え字</param>
        /// <param name="row">[I/-] 挿入する行</param>
        public override void InsertRow(int index, IgRow row) {
            BodyPanel.InsertRow(index, row);
        }

        /// <summary>
        ///  削除する
        /// </summary>
        /// <param name="index">[I/-] 削除する行の配列添字</param>
        public override void RemoveRow(int index) {
            // Finds the row shown at the top of the body panel before anything is removed.
            IgRow topRow = BodyPanel.GetRowAtClientY(0);

            if (CgInstanceUtil.IsAlived(topRow)) {
                int rowBottom = BodyPanel.Rows.Count - 1;

                // If the top row is the last row and the view is scrolled, scroll up one step
                // first, because the removal shortens the list and the last index stops existing.
                // For example, with 10 rows and row 9 at the top, the scroll value drops by one
                // before the row goes.
                if (topRow.Index == rowBottom && RowScrollValue > 0) {
                    RowScrollValue -= 1;
                }
            }
            // Removes the row at the given index, which must be inside the range of
            // BodyPanel.Rows.
            BodyPanel.RemoveRow(BodyPanel.Rows[index]);
        }

        /// <summary>
        ///  列を最後に追加する
        /// </summary>
        public override void AddColumn() {
            string wkMethodName = @"AddColumn()";
            // The three columns are fixed and built only by SetupRowHeaderPanel and
            // SetupBodyPanel, so this call is passed to CgDebugUtil.ThrowUnsupported.
            CgDebugUtil.ThrowUnsupported(this, wkMethodName);
        }

        /// <summary>
        ///  列を挿入する
        /// </summary>
        /// <param name="index">[I/-] 挿入先の配列添え字</param>
        public override void InsertColumn(int index) {
            string wkMethodName = @"InsertColumn()";
            CgDebugUtil.ThrowUnsupported(this, wkMethodName);
        }

        /// <summary>
        ///  削除する
        /// </summary>
        /// <param name="index">[I/-] 削除する列の配列添字</param>
        public override void RemoveColumn(int index) {
            string wkMethodName = @"RemoveColumn()";
            CgDebugUtil.ThrowUnsupported(this, wkMethodName);
        }

        /// <summary>
        /// The draw by printer.
        /// </summary>
        /// <param name="graphics">
        /// [I/-] The graphics.
        /// </param>
        /// <param name="drawArea">
        /// [I/-] The draw area.
        /// </param>
        /// <param name="printArgs">
        /// [I/-] The print args.
        /// </param>
        /// <returns>
        /// [I/-] The <see cref="Rectangle"/>.
        /// </returns>
        public override Rectangle DrawByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs) {
            // The cast requires gantt chart print args; any other IgPrintArgs throws
            // InvalidCastException here.
            InGanttChartPrintArgs wkPrintArgs = (InGanttChartPrintArgs)printArgs;

            int drawX = drawArea.X;
            int drawY = drawArea.Y;
            int drawWidth = drawArea.Width;
            int drawHeight = drawArea.Height;

            int columnIndex = 0;
            int offsetX = 0;
            int offsetY = 0;
            int offsetWidth = 0;
            int offsetHeight = 0;

            // Records whether a header band was laid out, so the body can be placed below it and
            // the header drawn at the end.
            bool headerPrinted = false;

            // 行ヘッダ
            if (RowHeaderPanel.Rows.Count > 0 && RowHeaderPanel.Columns.Count > 0) {
                {  // 列幅
                    // Splits the print width 1:6:3. For 1005, the base is 100.5 rounded down to
                    // 100, giving 100, 600 and 305: the last column takes the rounding leftover.
                    // Columns 0 to 2 must exist.
                    double wkBaseWidth = drawWidth / (double)10;

                    int printWidth0 = (int)CgNumericUtil.ToRoundDown(wkBaseWidth, 0);
                    int printWidth1 = printWidth0;
                    int printWidth2 = printWidth0 * 6;
                    int printWidth3 = drawWidth - (printWidth1 + printWidth2);

                    columnIndex = 0;
                    RowHeaderPanel.Columns[columnIndex].Width = printWidth1;

                    columnIndex = 1;
                    RowHeaderPanel.Columns[columnIndex].Width = printWidth2;

                    columnIndex = 2;
                    RowHeaderPanel.Columns[columnIndex].Width = printWidth3;
                }

                // 行高
                //   行ボディパネルが複数行のスクロールに対応していないので
                //   先頭行の高さを1行目の行高とする．
                RowHeaderPanel.Rows[0].Height = OwnerGanttChart.BarGrid.RowHeaderPanel.Rows.Bottom;

                offsetX = drawX;
                offsetY = drawY;
                offsetWidth = drawWidth;
                // The header height is read after row 0 is resized, and it sets where the body
                // band begins.
                offsetHeight = RowHeaderPanel.Rows.Bottom;

                headerPrinted = true;
            }

            // ボディ
            int drawX2 = 0;
            int drawY2 = 0;
            int drawWidth2 = 0;
            int drawHeight2 = 0;

            bool bodyPrinted = false;

            if (BodyPanel.Rows.Count > 0 && BodyPanel.Columns.Count > 0) {
                {  // 列幅
                    // The same 1:6:3 split as the header, so header and body columns line up.
                    double wkBaseWidth = drawWidth / (double)10;

                    int printWidth0 = (int)CgNumericUtil.ToRoundDown(wkBaseWidth, 0);
                    int printWidth1 = printWidth0;
                    int printWidth2 = printWidth0 * 6;
                    int printWidth3 = drawWidth - (printWidth1 + printWidth2);

                    columnIndex = 0;
                    BodyPanel.Columns[columnIndex].Width = printWidth1;

                    columnIndex = 1;
                    BodyPanel.Columns[columnIndex].Width = printWidth2;

                    columnIndex = 2;
                    BodyPanel.Columns[columnIndex].Width = printWidth3;
                }

                // 行高
                {
                    // Reads the bar grid's first body row, so that grid must have at least one
                    // row. Every visible WBS row gets that height and hidden rows get 0, keeping
                    // rows level with the bars.
                    int barGridBodyRowHeight = OwnerGanttChart.BarGrid.BodyPanel.Rows[0].Height;

                    for (int i = 0; i < BodyPanel.Rows.Count; i++) {
                        IgRow row = BodyPanel.Rows[i];

                        row.Height = (row.IsVisibled) ? barGridBodyRowHeight : 0 ;
                    }
                }

                drawX2 = offsetX;
                // The body starts below the header band and takes the rest of the height. With a
                // 40-pixel header and a height of 500, it starts 40 down and is 460 high.
                drawY2 = offsetY + offsetHeight;
                drawWidth2 = offsetWidth;
                drawHeight2 = drawHeight - offsetHeight;

                bodyPrinted = true;
            }

            if (bodyPrinted) {
                Rectangle bodyArea = new Rectangle(drawX2, drawY2, drawWidth2, drawHeight2);

                // The body is drawn first and the row header after it.
                BodyPanel.DrawByPrinter(graphics, bodyArea, printArgs);
            }

            if (headerPrinted) {
                Rectangle headerArea = new Rectangle(drawX, drawY, drawWidth, offsetHeight);

                RowHeaderPanel.DrawByPrinter(graphics, headerArea, printArgs);
            }

            // The whole given area is always returned, whatever was drawn.
            return drawArea;
        }
        #endregion

        #region プロテクト メソッド（オーバーライド）
        /// <summary>
        ///  行ヘッダパネルオブジェクトを生成し、返す
        /// </summary>
        /// <returns>[I/-] 行ヘッダパネル</returns>
        protected override IgRowHeaderPanel CreateRowHeaderPanel() {
            return new CnWbsRowHeaderPanel();
        }

        /// <summary>
        ///  列ヘッダパネルオブジェクトを生成し、返す
        /// </summary>
        /// <returns>[I/-] 列ヘッダパネル</returns>
        protected override IgColumnHeaderPanel CreateColumnHeaderPanel() {
            return new CnWbsColumnHeaderPanel();
        }

        /// <summary>
        ///  ボディパネルオブジェクトを生成し、返す
        /// </summary>
        /// <returns>[I/-] ボディパネル</returns>
        protected override IgBodyPanel CreateBodyPanel() {
            return new CnWbsBodyPanel();
        }

        /// <summary>
        ///  コマンド実装クラスのキー指定による独自の実行処理を行う
        /// </summary>
        /// <param name="key">[I/-] 実行コマンドを特定するキー</param>
        /// <returns>[I/-] アクション判定ステータス</returns>
        protected override EgActions ExecuteCommandCore(string key) {
            // The result stays None for every key, whether the key is forwarded or logged.
            EgActions wkRetAction = EgActions.None;

            // Only these menu keys are passed to the body panel. Any other key is logged and still
            // reported as None.
            switch(key) {
                case "_tsmiEditCopy" :
                case "_tsmiEditCut" :
                case "_tsmiEditPaste" :
                case "_tsmiTaskAdd" :
                case "_tsmiTaskInsert" :
                case "_tsmiTaskRemove" :
                case "_tsmiTaskLevelDown" :
                case "_tsmiTaskLevelUp" :
                case "_tsmiTaskLinkRemove" :
                case "_tsmiTaskMilestone" :
                case "_tsmiTaskPlanDisplay" :
                case "_tsmiTaskAllPlanMove" :
                case "_tsmiTaskColorPlanLine" :
                case "_tsmiTaskColorPlanFill" :
                case "_tsmiTaskColorProgressLine" :
                case "_tsmiTaskColorProgressFill" :
                case "_tsmiTaskColorProgressRate" :
                    {
                        // The body panel runs the command for the key.
                        BodyPanel.ExecuteCommand(key);
                    }
                    break;

                default :
                    {
                        string wkMethodName = "ExecuteCommandCore()";
                        // Records an unexpected key through CgDebugUtil.WriteUnhandledCase.
                        CgDebugUtil.WriteUnhandledCase(this, wkMethodName, key);
                    }
                    break;
            }

            return wkRetAction;
        }
        #endregion

        #region プライベート メソッド
        /// <summary>
        ///  インスタンスの初期化を行う
        /// </summary>
        private void InitializeInstance() {
            this._ownerGanttChart = null;
        }

        /// <summary>
        ///  インスタンスの終了処理を行う
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Reviewed.")]
        private void TerminateInstance() {
            this._ownerGanttChart = null;
        }

        /// <summary>
        ///  当ユーザコントロールの初期化処理を行う（コンストラクタから呼ばれることを想定した実装）
        /// </summary>
        private void InitializeUserControl() {
            // The loading event calls this, not the constructor.
            UpdateUserControl(EnUpdateMode.Initialize);
        }

        /// <summary>
        ///  当ユーザコントロールの制御を行う
        /// </summary>
        /// <param name="updateMode">[I/-] 制御モード</param>
        private void UpdateUserControl(EnUpdateMode updateMode) {
            switch (updateMode) {
                case EnUpdateMode.Initialize:
                    // Row scrolling is turned off for this grid; its position comes from the bar
                    // grid through RowScrollValue.
                    UseRowScroll = false; break;
            }
        }
        #endregion

        #region プライベート メソッド
        /// <summary>
        ///  ペインのセットアップを行う
        /// </summary>
        private void SetupPanel() {
            // The row header comes first, because SetupBodyPanel copies its column kinds and
            // widths.
            SetupRowHeaderPanel();

            SetupBodyPanel();
        }

        /// <summary>
        ///  行ヘッダのセットアップを行う
        /// </summary>
        private void SetupRowHeaderPanel() {
            IgRow headerRow = RowHeaderPanel.AddRow();

            // Matches the bar grid's header height, so it needs the owner's bar grid to be set up
            // already.
            headerRow.Height = OwnerGanttChart.BarGrid.RowHeaderPanel.Rows.Bottom;


            {  // No
                EnWbsKind columnKind = EnWbsKind.No;

                // The order in which columns are added fixes their indexes: No is 0, Name is 1 and
                // Member is 2. SetupBodyCell and DrawByPrinter depend on these indexes.
                InWbsRowHeaderColumn column = RowHeaderPanel.AddColumn(columnKind);

                column.Width = _DEFAULT_NO_WIDTH;
            }

            {  // 名称
                EnWbsKind columnKind = EnWbsKind.Name;

                InWbsRowHeaderColumn column = RowHeaderPanel.AddColumn(columnKind);

                column.Width = _DEFAULT_NAME_WIDTH;
            }

            {  // 担当
                EnWbsKind columnKind = EnWbsKind.Member;

                InWbsRowHeaderColumn column = RowHeaderPanel.AddColumn(columnKind);

                column.Width = _DEFAULT_MEMBER_WIDTH;
            }
        }

        /// <summary>
        ///  ボディペインを作成する
        /// </summary>
        private void SetupBodyPanel() {
            // Creates one body row per task in document order, so row i always matches task i.
            InTaskCollection tasks = Document.Current.Tasks;

            for (int i = 0; i < tasks.Count; i++) {
                IgRow row = BodyPanel.AddRow(); 

                // Row visibility follows the task. Hidden rows later get height 0 when printed.
                row.IsVisibled = tasks[i].IsVisibled; 

            }

            InWbsColumnCollection wbsColumns = (InWbsColumnCollection)RowHeaderPanel.Columns;

            // Each body column copies the kind and width of the header column at the same index.
            for (int i = 0; i < wbsColumns.Count; i++) {
                InWbsRowHeaderColumn column = (InWbsRowHeaderColumn)wbsColumns[i];

                InWbsBodyColumn bodyColumn = BodyPanel.AddColumn(column.WbsKind);

                bodyColumn.Width = column.Width;
            }
        }

        /// <summary>
        ///  ボディセルの各プロパティのセットアップを行う
        /// </summary>
        private void SetupBodyCell() {
            // These are the Name and Member column indexes, set by the order in
            // SetupRowHeaderPanel. The No column is not filled here.
            int columnIndex1 = 1;
            int columnIndex2 = 2;

            InCurrent current = Document.Current;

            InTaskCollection tasks = current.Tasks;

            for (int i = 0; i < tasks.Count; i++) {
                IgRow row = BodyPanel.Rows[i];

                InTask task = tasks[i];

                InWbs wbs = task.Wbs;

                InPlan plan = task.Bar.Plan;

                {  // 名前
                    IgCell cell = row.Cells[columnIndex1];

                    // Value-changed handling is switched off while the model value is loaded, then
                    // switched back on, so filling the cell is not handled as an edit.
                    cell.IsEnableValueChangedEvent = false;
                    cell.Value = wbs.Name;
                    cell.IsEnableValueChangedEvent = true;

                    // Only group plans show an expander. Its open state comes from the task, and
                    // the indent equals the task level.
                    cell.IsExpanderShowed = plan.IsGroup;

                    cell.Expander.IsExpanded = task.IsExpanded;

                    cell.Indent = task.Level;
                }

                {  // 担当
                    IgCell cell = row.Cells[columnIndex2];

                    // The member text is loaded with value-changed handling switched off, in the
                    // same way as the name.
                    cell.IsEnableValueChangedEvent = false;
                    cell.Value = wbs.Member;
                    cell.IsEnableValueChangedEvent = true;
                }
            }

            if (tasks.Count > 0) {  // タスクが存在する場合，先頭行の名前セルをアクティブにする．
                // When there are no tasks, no active cell is set.
                BodyPanel.ActiveCell = BodyPanel.Rows[0].Cells[columnIndex1];
            }
        }
        #endregion

        /// <summary>
        ///  コントロールの更新モードを表す列挙値
        /// </summary>
        private enum EnUpdateMode {
            /// <summary>
            ///  初期化
            /// </summary>
            Initialize = 0,
        }
    }
}
