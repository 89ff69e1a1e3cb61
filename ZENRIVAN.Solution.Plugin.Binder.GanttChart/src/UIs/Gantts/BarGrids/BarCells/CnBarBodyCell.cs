/*
 * Represents one cell in the body of the bar grid, tied to a bar body row and column, and paints
 * its background. DrawCellLayer takes the colors from GetColor and swaps in the configured holiday
 * color when the owning column is a holiday. It then draws with the cell's line type and the
 * owning grid panel's line color and width. Clone builds a copy through the protected copy
 * constructor, which passes the source to the base constructor and then to CloneInstance.
 */
using System;
using System.Drawing;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells {
    /// <summary>
    /// PmBarBodyCellクラスのクラス実装ファイルです。
    /// </summary>
    [Serializable]
    public class CnBarBodyCell : AnBarCell, InBarBodyCell {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ownerRow">
        /// 所有行
        /// </param>
        /// <param name="ownerColumn">
        /// 所有列
        /// </param>
        public CnBarBodyCell(
                InBarBodyRow ownerRow,
                InBarBodyColumn ownerColumn)
            : base(ownerRow, ownerColumn) {

            InitializeInstance();
        }

        /// <summary>
        /// コピー用のコンストラクタ
        /// </summary>
        /// <param name="source">
        /// コピー元形
        /// </param>
        /// <param name="ownerRow">
        /// 所有行
        /// </param>
        /// <param name="ownerColumn">
        /// 所有列
        /// </param>
        protected CnBarBodyCell(
                CnBarBodyCell source,
                InBarBodyRow ownerRow, InBarBodyColumn ownerColumn)
            : base(source, ownerRow, ownerColumn) {

            CloneInstance(source);
        }

        /// <summary>
        /// インスタンス解放時のデストラクタ処理
        /// </summary>
        ~CnBarBodyCell() {
            // The finalizer passes false, and DisposeCore runs TerminateInstance only when
            // disposing is true, so on this path only the base cleanup is reached.
            Dispose(false);
        }

        #region "OverrideMethod"

        /// <summary>
        /// インスタンス変数が所有するリソースを解放する処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void DisposeCore(bool disposing) {

            if (disposing) {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 所有列の取得
        /// </summary>
        private new InBarBodyColumn OwnerColumn {
            // Hides the base OwnerColumn to give typed access to IsHoliday; the cast throws if the
            // base column is not an InBarBodyColumn.
            get { return (InBarBodyColumn)base.OwnerColumn; }
        }
        #endregion

        #region "OverrideMethod"

        /// <summary>
        /// 自インスタンスの複製を行い、新たなインスタンスを返す処理
        /// </summary>
        /// <param name="ownerRow">
        /// 新インスタンスの所有行形
        /// </param>
        /// <param name="ownerColumn">
        /// 新インスタンスの所有列形
        /// </param>
        /// <returns>
        /// 複製インスタンス
        /// </returns>
        public override IgCell Clone(IgRow ownerRow, IgColumn ownerColumn)
        {
            // `as` yields null for a row or column of another type, and that null is passed on to
            // the copy constructor unchecked.
            InBarBodyRow new_ownerRow
                = ownerRow as InBarBodyRow;
            InBarBodyColumn new_OwnerColumn
                = ownerColumn as InBarBodyColumn;

            return new CnBarBodyCell(
                this,
                new_ownerRow, new_OwnerColumn);
        }

        /// <summary>
        /// 本物のセルを描画する処理
        /// </summary>
        /// <param name="graphics">
        /// 描画に使用するグラフィックス
        /// </param>
        /// <param name="drawArea">
        /// 描画範囲
        /// </param>
        /// <param name="cellArea">
        /// セルの基準変位分を考慮した描画範囲
        /// </param>
        protected override void DrawCellLayer(
                Graphics graphics,
                Rectangle drawArea,
                Rectangle cellArea)
        {

            // Both colors start Empty and are filled by reference in GetColor.
            Color backColor = Color.Empty;
            Color foreColor = Color.Empty;

            GetColor(ref backColor, ref foreColor);
            // The holiday color takes priority over whatever background GetColor chose for this
            // cell.
            if (OwnerColumn.IsHoliday)
            {
                backColor = CcConfigurationUtil.GanttChart.GridSection.HolidayColor;
            }

            // The line type comes from the cell's style, while line color and width come from the
            // owning grid panel.
            AgCell.EgLineType lineType = LineTypeFromStyle;
            Color lineColor = base.OwnerGridPanel.LineColor;
            float lineWidth = base.OwnerGridPanel.LineWidth;

            // Only the background, possibly replaced for a holiday, goes to DrawCell along with
            // the line settings.
            DrawCell(graphics, drawArea, cellArea, backColor, true, false,
                   lineType, lineColor, lineWidth);
        }
        #endregion

        /// <summary>
        /// インスタンス変数の初期化処理
        /// </summary>
        private void InitializeInstance() { }

        /// <summary>
        /// コピー用のインスタンス変数の初期化処理
        /// </summary>
        /// <param name="source"></param>
        private void CloneInstance(CnBarBodyCell source) { }

        /// <summary>
        /// インスンタス変数の終了処理
        /// </summary>
        private void TerminateInstance() { }
    }

}
