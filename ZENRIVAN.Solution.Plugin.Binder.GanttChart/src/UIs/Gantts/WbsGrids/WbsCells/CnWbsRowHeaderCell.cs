#region 定位宣言

/*
 * @(#)CnWbsRowHeaderCell.cs 1.0 2010/05/29
 */

#endregion

#region 使用

using System;
using System.Drawing;

using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;

#endregion

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
    // ========================================================================
    /// <summary>
    /// WBS行ヘッダーセルを示します。
    /// </summary>
    [Serializable]
    public class CnWbsRowHeaderCell
        : AnWbsCell, InWbsRowHeaderCell
    {
        #region 定数フィールド

        /// <summary>
        /// 既定の背景色。淡クリーム色。
        /// </summary>
        private readonly Color _DEFAULT_COLOR_BACK = Color.FromArgb(239, 237, 222);

        #endregion

        // ================================================================
        //-----------------------------------------------------------
        // プロパティ
        //-----------------------------------------------------------
        #region ■プロパティ

        /// <summary>
        /// 所有行を取得します。
        /// </summary>
        private new InWbsRowHeaderRow OwnerRow
        {
            // Hides the base OwnerRow with the narrower row-header type for use inside this class.
            // The explicit cast throws InvalidCastException when the owner row is of another type,
            // while a null owner simply yields null.
            get
            {
                return (InWbsRowHeaderRow)base.OwnerRow;
            }
        }

        /// <summary>
        /// 所有列を取得します。
        /// </summary>
        private new InWbsRowHeaderColumn OwnerColumn
        {
            // Narrows the owner column in the same way. GetTaskText reads WbsKind through this
            // property, so caption lookup depends on the owner column implementing
            // InWbsRowHeaderColumn.
            get
            {
                return (InWbsRowHeaderColumn)base.OwnerColumn;
            }
        }

        #endregion

        // ================================================================
        //-----------------------------------------------------------
        // 生成・消滅
        //-----------------------------------------------------------
        #region ■生成・消滅

        /// <summary>
        /// 生成。
        /// </summary>
        /// <param name="ownerRow">所有行。</param>
        /// <param name="ownerColumn">所有列。</param>
        public CnWbsRowHeaderCell(InWbsRowHeaderRow ownerRow, InWbsRowHeaderColumn ownerColumn)
            : base(ownerRow, ownerColumn)
        {
            // InitializeInstance runs after the base constructor, so the disabled interaction
            // flags and the cream fill colour set there take precedence over any base defaults for
            // newly created cells.
            this.InitializeInstance();
        }

        /// <summary>
        /// 複製。
        /// </summary>
        /// <param name="source">複製元。</param>
        /// <param name="ownerRow">所有行。</param>
        /// <param name="ownerColumn">所有列。</param>
        protected CnWbsRowHeaderCell(
            CnWbsRowHeaderCell source, InWbsRowHeaderRow ownerRow, InWbsRowHeaderColumn ownerColumn)
            : base(source, ownerRow, ownerColumn)
        {
            // Copies skip InitializeInstance, so FillColor and the three flags are not reassigned
            // here. A copy gets them only from the base copy constructor, because CloneInstance is
            // empty.
            this.CloneInstance(source);
        }

        /// <summary>
        /// 消滅。
        /// </summary>
        ~CnWbsRowHeaderCell()
        {
            // ファイナライザから呼び出された場合、
            // 管理対象ではないフィールドを解放する必要があります。
            this.Dispose(false);
        }

        /// <summary>
        /// 破棄時。
        /// </summary>
        /// <param name="disposing">解放フラグ。</param>
        protected override void DisposeCore(bool disposing)
        {
            // 重要:
            //   ファイナライザから呼び出された場合は、
            //   必ず管理対象ではないフィールドを解放してください。

            // --------------------------------
            // 管理対象フィールドを解放します。

            if (disposing)
            {
                // 独自の処理。

                this.TerminateInstance();
            }

            // --------------------------------
            // 既定の処理を実行します。

            base.DisposeCore(disposing);
        }

        #endregion

        //-----------------------------------------------------------
        // AnWbsCell 実装
        //-----------------------------------------------------------
        #region ■AnWbsCell 実装

        /// <summary>
        /// 複製。
        /// </summary>
        /// <param name="ownerRow">
        ///   複製セルの所有行。通常は自身の所有行です。
        /// </param>
        /// <param name="ownerColumn">
        ///   複製セルの所有列。通常は自身の所有列です。
        /// </param>
        /// <returns>複製セル。</returns>
        public override IgCell Clone(IgRow ownerRow, IgColumn ownerColumn)
        {
            // The as casts narrow the general row and column to the row-header interfaces the copy
            // constructor needs, and an argument of another kind becomes null instead of raising
            // an exception.
            InWbsRowHeaderRow ownerRow1 = ownerRow as InWbsRowHeaderRow;
            InWbsRowHeaderColumn ownerColumn1 = ownerColumn as InWbsRowHeaderColumn;

            // The copy is built from this cell but is owned by the row and column passed in, which
            // may differ from this cell's own owners.
            return new CnWbsRowHeaderCell(this, ownerRow1, ownerColumn1);
        }

        /// <summary>
        /// 描画時 (1)。
        /// </summary>
        /// <param name="graphics">Graphics を取得します。</param>
        /// <param name="drawArea">描画領域を取得します。</param>
        /// <param name="cellArea">セル領域を取得します。</param>
        protected override void DrawCellLayer(Graphics graphics, Rectangle drawArea, Rectangle cellArea)
        {
            // 枠線。
            const AgCell.EgLineType lt = (AgCell.EgLineType.Top | AgCell.EgLineType.Right) | AgCell.EgLineType.Bottom;
            // The border flags combine top, right and bottom only, so this cell draws no left
            // edge. Line colour and width are read from the owning grid panel on every draw, so
            // header borders follow panel settings changed after the cell was created.
            Color lc = this.OwnerGridPanel.LineColor;
            float lw = this.OwnerGridPanel.LineWidth;

            // セル。
            this.DrawCell(graphics, drawArea, cellArea, this.FillColor, true, true, lt, lc, lw);
        }

        /// <summary>
        /// 描画時 (2)。
        /// </summary>
        /// <param name="graphics">Graphics を取得します。</param>
        /// <param name="drawArea">描画領域を取得します。</param>
        /// <param name="cellArea">セル領域を取得します。</param>
        protected override void DrawValueLayer(Graphics graphics, Rectangle drawArea, Rectangle cellArea)
        {
            // テキスト。
            string text = this.GetTaskText();
            // The caption is centred both horizontally and vertically within the cell area.
            ContentAlignment textAlign = ContentAlignment.MiddleCenter;

            // The unit is set to points before the size, so the 8 or 10 that follows is read as a
            // point size. The font is adjusted on each draw rather than once at construction.
            this.ValueFont.Unit = GraphicsUnit.Point;
            // Printing uses 8 points and screen drawing uses 10. Because the size is reassigned on
            // every call, a screen repaint after printing returns to 10 on its own.
            this.ValueFont.Size = this.IsPrint ? 8F : 10F;

            // セル。
            if (!CgInstanceUtil.IsNull(text))
            {
                // Text is drawn only when CgInstanceUtil.IsNull does not flag it, using the cell's
                // ValueColor.
                this.DrawText(graphics, drawArea, cellArea, text, false, textAlign, this.ValueColor);
            }
        }

        #endregion

        //-----------------------------------------------------------
        // メソッド
        //-----------------------------------------------------------
        #region ■メソッド

        // ------------------------------------------
        // 生成・開始・終了・複製時
        // ------------------------------------------

        /// <summary>
        /// 初期化時。
        /// </summary>
        private void InitializeInstance()
        {
            // Row header cells cannot be activated, edited or selected, so they serve only as
            // captions above the task columns.
            this.CanActive = false;
            this.CanEdit = false;
            this.CanSelect = false;

            // Takes the cream background from the readonly field. DrawCellLayer fills the cell
            // with FillColor, so changing this value changes the header background.
            this.FillColor = this._DEFAULT_COLOR_BACK;
        }

        /// <summary>
        /// 複製時。
        /// </summary>
        /// <param name="source">複製元。</param>
        private void CloneInstance(CnWbsRowHeaderCell source)
        {
        }

        /// <summary>
        /// 終了時。
        /// </summary>
        private void TerminateInstance()
        {
        }

        /// <summary>
        /// 各タスクの文字列を取得します。
        /// </summary>
        private string GetTaskText()
        {
            // Starts from an empty string so that a kind without a caption returns an empty result
            // instead of null.
            string result = "";

            // The caption depends only on the owner column's WBS kind. For example, a column whose
            // WbsKind is Name shows the task-name caption, a Member column shows the assignee
            // caption, and a No column shows No.
            switch (this.OwnerColumn.WbsKind)
            {
                case EnWbsKind.No:
                    result = "No.";
                    break;

                case EnWbsKind.Name:
                    result = "タスク名";
                    break;

                case EnWbsKind.Member:
                    result = "担当者";
                    break;

                // Kinds without a caption are reported through the debug utility under the name
                // GetText(), and the method returns the empty result rather than throwing.
                default:
                    string debugName = "GetText()";
                    CgDebugUtil.WriteUnhandledCase(this, debugName, this.OwnerColumn.WbsKind);
                    break;
            }

            return result;
        }

        #endregion
    }
}
