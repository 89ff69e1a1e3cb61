/*
 * Base for bar grid cells that cannot be edited, made active or selected. The plain constructor
 * turns all three off before any subclass constructor body runs. The copying constructor hands the
 * source to the base cell's copy constructor and adds nothing of its own. Disposal runs
 * TerminateInstance only when disposing is true, and always before the base cleanup.
 */
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using System;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells
{
    /// <summary>
    /// Marked serializable, so fields that derived cells add are serialized along with it unless
    /// they are excluded.
    /// </summary>
    [Serializable]
    public abstract class AnBarCell : General.WinGridControl.Cells.AgCell, InBarCell
    {
        #region -- 構築・破棄 --

        /// <constructor cref="AnBarCell(ownerRow, ownerColumn)">
        /// <summary>指定された条件でインスタンスを生成する。</summary>
        /// <param name="ownerRow">セルが属する行。</param>
        /// <param name="ownerColumn">セルが属する列。</param>
        /// </constructor>
        protected AnBarCell(InBarRow ownerRow, InBarColumn ownerColumn)
            : base(ownerRow, ownerColumn)
        {
            // インスタンス初期化
            InitializeInstance();
        }


        /// <constructor cref="AnBarCell(source, ownerRow, ownerColumn)">
        /// <summary>指定された条件でインスタンスを生成する。</summary>
        /// <param name="source">複製元のセル。</param>
        /// <param name="ownerRow">セルが属する行。</param>
        /// <param name="ownerColumn">セルが属する列。</param>
        /// </constructor>
        protected AnBarCell(AnBarCell source, InBarRow ownerRow, InBarColumn ownerColumn)
            : base(source, ownerRow, ownerColumn)
        {
            // CloneInstance copies nothing, so any state a subclass adds must be copied in that
            // subclass's own copying constructor.
            CloneInstance(source);
        }


        /// <destructor cref="~AnBarCell()">
        /// <summary>インスタンスを破棄するコードです。</summary>
        /// </destructor>
        ~AnBarCell()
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


        #region -- メソッド [処理] --

        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        private void InitializeInstance()
        {
			// Only the plain constructor sets these three flags; the copying constructor leaves
			// them to whatever the base copy does.
			CanEdit		= false;
			CanActive	= false;
			CanSelect	= false;
        }


        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インスタンスを複製します。</para>
        /// </summary>
        private void CloneInstance(AnBarCell source)
        {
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
