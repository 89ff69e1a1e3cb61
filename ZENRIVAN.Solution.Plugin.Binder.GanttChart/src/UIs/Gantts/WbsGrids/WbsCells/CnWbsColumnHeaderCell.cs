#region 定位宣言

/*
 * @(#)CnWbsColumnHeaderCell.cs 1.0 2010/05/30
 */

#endregion

#region 使用

using System;

using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;

#endregion

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells
{
    // ========================================================================
    /// <summary>
    /// WBSヘッダーセルを示します。
    /// </summary>
    [Serializable]
    public class CnWbsColumnHeaderCell
        : AnWbsCell, InWbsColumnHeaderCell
    {
        //-----------------------------------------------------------
        // 生成・消滅
        //-----------------------------------------------------------
        #region ■生成・消滅

        /// <summary>
        /// 生成。
        /// </summary>
        /// <param name="ownerRow">所有行。</param>
        /// <param name="ownerColumn">所有列。</param>
        public CnWbsColumnHeaderCell(InWbsColumnHeaderRow ownerRow, InWbsColumnHeaderColumn ownerColumn)
            : base(ownerRow, ownerColumn)
        {
            // Runs after the base constructor has taken the owner row and column, so the flags set
            // in InitializeInstance are applied last and take precedence over any defaults the
            // base constructor assigns.
            this.InitializeInstance();
        }

        /// <summary>
        /// 複製。
        /// </summary>
        /// <param name="source">複製元。</param>
        /// <param name="ownerRow">所有行。</param>
        /// <param name="ownerColumn">所有列。</param>
        protected CnWbsColumnHeaderCell(
            CnWbsColumnHeaderCell source, InWbsColumnHeaderRow ownerRow, InWbsColumnHeaderColumn ownerColumn)
            : base(source, ownerRow, ownerColumn)
        {
            // The copy path calls CloneInstance instead of InitializeInstance, so the active, edit
            // and select flags are not set again here. Whatever the copy holds for them comes from
            // the base copy constructor, because CloneInstance has an empty body.
            this.CloneInstance(source);
        }

        /// <summary>
        /// 消滅。
        /// </summary>
        ~CnWbsColumnHeaderCell()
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
            // Clone receives the general grid row and column types, and the as casts narrow them
            // to the column-header interfaces that the protected copy constructor requires. A row
            // or column of another kind becomes null rather than raising an exception, and that
            // null is passed on to the constructor as it is.
            InWbsColumnHeaderRow ownerRow1 = ownerRow as InWbsColumnHeaderRow;
            InWbsColumnHeaderColumn ownerColumn1 = ownerColumn as InWbsColumnHeaderColumn;

            // The copy is built from this cell but is owned by the row and column passed in, which
            // may differ from this cell's own owners.
            return new CnWbsColumnHeaderCell(this, ownerRow1, ownerColumn1);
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
            // Activation, editing and selection are all switched off so a column header cell is
            // only displayed and never takes part in cell interaction. These three assignments
            // happen only on the creating constructor, not on the copy path.
            this.CanActive = false;
            this.CanEdit = false;
            this.CanSelect = false;
        }

        /// <summary>
        /// 複製時。
        /// </summary>
        /// <param name="source">複製元。</param>
        private void CloneInstance(CnWbsColumnHeaderCell source)
        {
        }

        /// <summary>
        /// 終了時。
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
