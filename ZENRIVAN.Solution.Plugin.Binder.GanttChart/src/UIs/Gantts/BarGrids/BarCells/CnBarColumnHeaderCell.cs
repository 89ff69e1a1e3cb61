/*
 * A bar grid cell type for the column header, adding no state of its own to AnBarCell. The public
 * constructor hands its header row and column to the base as InBarRow and InBarColumn. The
 * protected copy constructor and Clone let the grid duplicate a cell under new owners. The class
 * is marked Serializable, so any fields added later must also be serializable or excluded.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells
{
    using System;
    using ZENRIVAN.General.ComFramework.SubClasses.Systems;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
    using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
    using ZENRIVAN.General.WinGridControl.Cells;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;

    /// <summary>
    /// InBarColumnHeaderCellインターフェイスの既定の実装を提供するクラスです。
    /// </summary>
    [Serializable()]
    public class CnBarColumnHeaderCell : AnBarCell, InBarColumnHeaderCell
    {
        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnBarColumnHeaderCellクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ownerRow">オーナ行を表すInBarColumnHeaderRowインターフェイスを指定します。</param>
        /// <param name="ownerColumn">オーナ列を表すInBarColumnHeaderColumnインターフェイスを指定します。</param>
        //## 構築
        public CnBarColumnHeaderCell(InBarColumnHeaderRow ownerRow, InBarColumnHeaderColumn ownerColumn)
            : base((InBarRow)ownerRow, (InBarColumn)ownerColumn)
        {
            // The explicit interface casts in the base call throw InvalidCastException if the
            // header row or column does not also implement InBarRow or InBarColumn.
            this.InitializeInstance();
        }

        /// <summary>
        /// CnBarColumnHeaderCellクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="source">コピー元 CnBarColumnHeaderCell オブジェクトを指定します。</param>
        /// <param name="ownerRow">オーナ行を表すInBarColumnHeaderRowインターフェイスを指定します。</param>
        /// <param name="ownerColumn">オーナ列を表すInBarColumnHeaderColumnインターフェイスを指定します。</param>
        protected CnBarColumnHeaderCell(CnBarColumnHeaderCell source, InBarColumnHeaderRow ownerRow, InBarColumnHeaderColumn ownerColumn)
            : base(source, ownerRow, ownerColumn)
        {
            // CloneInstance is empty because this class declares no fields; source is also passed
            // to the base constructor.
            this.CloneInstance(source);
        }

        /// <summary>
        /// CnBarColumnHeaderCellオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnBarColumnHeaderCellオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅
        ~CnBarColumnHeaderCell()
        {
            // The finalizer passes false, so TerminateInstance is skipped and only the base
            // cleanup runs.
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            // Explicit disposal runs TerminateInstance before the base class's cleanup.
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        //## 機能
        public override IgCell Clone(IgRow ownerRow, IgColumn ownerColumn)
        {
            // `as` turns an owner of another type into null instead of throwing, and that null is
            // passed on to the copy constructor.
            InBarColumnHeaderRow row = ownerRow as InBarColumnHeaderRow;
            InBarColumnHeaderColumn column = ownerColumn as InBarColumnHeaderColumn;
            // The copy is built from this cell but attached to the row and column given here, not
            // to this cell's owners.
            return new CnBarColumnHeaderCell(this, row, column);
        }

        private void InitializeInstance()
        {
        }

        private void CloneInstance(CnBarColumnHeaderCell source)
        {
        }

        private void TerminateInstance()
        {
        }

        //## プロパティ

        //## フィールド

        //## インターフェイスの実装
    }
}
