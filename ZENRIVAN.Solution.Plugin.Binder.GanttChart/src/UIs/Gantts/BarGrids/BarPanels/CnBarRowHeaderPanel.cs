/*
 * Date header panel of the bar grid, drawn on screen and for printing. Rows are added per bar date
 * type and columns per date through AddRow and AddColumn; both first end editing of the active
 * cell. A new column also gets a cell in each row present at that moment. A mouse press becomes a
 * request that carries the cell under the pointer and the document's bar mode. Printing draws the
 * visible rows from the current page's first column, inside an area narrowed for the page.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.MouseTools.GridDefaultMouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels
{
    public class CnBarRowHeaderPanel : CgRowHeaderPanel, InBarRowHeaderPanel
    {
        #region -- 構築・破棄 --

        /// <constructor cref="CnBarRowHeaderPanel()">
        /// <summary>指定された条件でインスタンスを生成します。</summary>
        /// </constructor>
        public CnBarRowHeaderPanel()
			: base()
        {
            // インスタンス初期化
            InitializeInstance();
        }


        /// <destructor cref="~CnBarRowHeaderPanel()">
        /// <summary>インスタンスを破棄するコードです。</summary>
        /// </destructor>
        ~CnBarRowHeaderPanel()
        {
            // 破棄通知
            Dispose(false);
        }


        /// <summary>
        /// <summary>リソースを解放します。</summary>
        /// </summary>
        /// <param name="disposing">[true ]マネージドリソースとアンマネージドリソースを解放する場合。<br />[false]アンマネージドリソースのみを解放する場合。</param>
        protected override void DisposeCore(bool disposing)
        {
            // IgDisposableインスタンスの場合
            if (disposing)
            {
                // インスタンス終了処理
                TerminateInstance();
            }

            // 継承元の処理を呼び出す
            base.DisposeCore(disposing);
        }

        #endregion


        #region -- プロパティ --

        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>オーナーグリッドを取得する。</para>
        /// </summary>
        private InBarGrid OwnerGrid
        {
            // The owner grid must be a bar grid, or this cast throws InvalidCastException;
            // Document is read through it.
            get     { return (InBarGrid)base.OwnerGrid; }
        }


        /// <summary>
        /// <para>【INプロパティ】</para>
        /// <para>ドキュメントを取得する。</para>
        /// </summary>
        private InGanttChartDocument Document
        {
            get     { return OwnerGrid.Document; }
        }

        #endregion


        #region -- メソッド [マウス問合せ情報の生成] --

        /// <summary>
        /// <para>【PROTECTEDメソッド】</para>
        /// <para>マウス問合せ情報を生成します。</para>
        /// </summary>
        protected override IgMouseToolRequest CreateMouseToolRequest(MouseEventArgs mouseEventArgs)
        {
            MouseEventArgs me = mouseEventArgs;

            // The cast throws if the cell at that point is not an InBarCell; a null result passes
            // through unchanged into the mouse arguments.
            InBarCell clickedCell = (InBarCell)GetCellAtClientPoint(me.Location);

            // The bar mode is read on each press, so a change to the document's appearance applies
            // from the next press.
            InBarGridMouseToolArgs mouseArgs = new CnBarGridMouseToolArgs(clickedCell, Document.Appearance.BarMode);

            return new CgMouseToolRequest(this, me, mouseArgs);
        }


        protected override void RegistMouseBuilder()
        {
            // Only the grid's default mouse tool builder is registered for this panel.
            AddMouseToolBuilder(new CgGridDefaultMouseToolBuilder());
        }

        #endregion


        #region -- プロパティ --

        public override EgDrawMode DrawMode
        {
            // Separate mode draws all cell backgrounds first and then the values, so the
            // year-month label can run across the following columns of the same month.
            get { return EgDrawMode.Separate; }
        }


        private InBarRowHeaderColumnCollection Columns
        {
            // The base collection comes from CreateColumns below, which makes a
            // CnBarRowHeaderColumnCollection.
            get { return (InBarRowHeaderColumnCollection)base.Columns; }
        }

        #endregion


        #region -- メソッド [ライフサイクル] --

        protected override IgRowCollection CreateRows()
        {
            return new CnBarRowCollection();
        }


        protected override IgColumnCollection CreateColumns()
        {
            return new CnBarRowHeaderColumnCollection();
        }
        

        protected override IgRow CreateRow()
        {
            return new CnBarRowHeaderRow(this);
        }


        protected override IgColumn CreateColumn()
        {
            return new CnBarRowHeaderColumn(this);
        }

        #endregion


        #region -- メソッド [処理] --

        /// <summary>
        /// <para>【PUBLICメソッド】</para>
        /// <para>行を追加する。</para>
        /// </summary>
        public InBarRowHeaderRow AddRow(EnBarDateType barDateType)
        {
            // アクティブな行の編集を終了する
            base.EndEditActiveCell(false);

            // インスタンス生成
            InBarRowHeaderRow row = (InBarRowHeaderRow)CreateRow();

            // 設定
            {
                // The date type is set before the row is added to Rows.
                row.BarDateType = barDateType;
            }

            // 行に追加
            base.Rows.Add(row);

            return row;
        }


        /// <summary>
        /// <para>【PUBLICメソッド】</para>
        /// <para>列を追加する。</para>
        /// </summary>
        public InBarRowHeaderColumn AddColumn(DateTime barDateTime)
        {
            // アクティブな行の編集を終了する
            base.EndEditActiveCell(false);

            // インスタンス生成
            InBarRowHeaderColumn column = (InBarRowHeaderColumn)CreateColumn();

            // 設定
            {
                column.DateTime = barDateTime;
            }

            // 列に追加
            Columns.Add(column);

            // すべての行を起点に列追加反映
            foreach (IgRow row in Rows)
            {
                // Each row already present gets a cell for the new column; rows added later get
                // none from this call.
                row.AddCell(column);
            }

            return column;
        }


        /// <summary>印刷可能な描画情報を生成する。</summary>
        protected override void DrawGridByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs)
        {
            // 印刷向け情報取得
            InGanttChartPrintArgs printerArgs = (InGanttChartPrintArgs)printArgs;

            int pageFirstIndex = printerArgs.DatePageInfo.CurrentPage.StartIndex;
            // Both indexes are column positions, and the end is counted inclusively. For example,
            // with DayPerPage 31, StartIndex 62 and EndIndex 75, 62 + 31 = 93 exceeds 75, so the
            // width becomes 14 times the width of column 62. This assumes every column on the page
            // is as wide as the first.
            int endFirstIndex  = printerArgs.DatePageInfo.CurrentPage.EndIndex;

            // 印刷向け分割が行われている場合
            if (pageFirstIndex + printerArgs.DayPerPage > endFirstIndex)
            {
                // 印刷向け分割に応じて描画幅を調整
                drawArea.Width = (endFirstIndex - pageFirstIndex + 1) * Columns[pageFirstIndex].Width;
            }


            int firstIndex  = 0; // 仕様上、行数分としている
            int lastIndex   = Rows.Count - 1;
            // rowY starts at the top of the area and grows by the height of each visible row
            // drawn.
            int rowY        = drawArea.Y;

            // 行描画の実行 [行数分]
            for (int index = firstIndex; index <= lastIndex; index++)
            {
                // 矩形無し
                if (rowY >= drawArea.Bottom) break;

                // The loop stops once rowY reaches the bottom. A row that starts above the bottom
                // is still handed to Draw even if it runs past it.
                IgRow row = Rows[index];

                // 表示中の場合
                if (row.IsVisibled)
                {
                    // Each visible row gets the area, its top and the page's first column index;
                    // hidden rows neither draw nor take height.
                    row.Draw(graphics, drawArea, rowY, pageFirstIndex);

                    rowY += row.Height;
                }
            }
        }

        #endregion


        #region -- メソッド [処理] --

        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        private void InitializeInstance()
        {
			// Only editing is switched off on this panel.
			CanEdit   = false;
        }


        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インスタンスを破棄します。</para>
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
