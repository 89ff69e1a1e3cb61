/*
 * Column header panel of the WBS grid, with editing turned off. Its factory overrides supply WBS
 * row and column collections, plus header rows and columns that take this panel as their owner.
 * The bar grid's column header panel follows the same pattern with bar types.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels
{
    public class CnWbsColumnHeaderPanel : CgColumnHeaderPanel, InWbsColumnHeaderPanel
    {
        #region -- 構築・破棄 --

        /// <constructor cref="CnWbsColumnHeaderPanel()">
        /// <summary>指定された条件でインスタンスを生成します。</summary>
        /// </constructor>
        public CnWbsColumnHeaderPanel()
			: base()
        {
            // インスタンス初期化
            InitializeInstance();
        }


        /// <destructor cref="~CnWbsColumnHeaderPanel()">
        /// <summary>インスタンスを破棄するコードです。</summary>
        /// </destructor>
        ~CnWbsColumnHeaderPanel()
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


        #region -- メソッド [ライフサイクル] --

        protected override IgRowCollection CreateRows()
        {
            return new CnWbsRowCollection();
        }


        protected override IgColumnCollection CreateColumns()
        {
            return new CnWbsColumnCollection();
        }
        

        protected override IgRow CreateRow()
        {
            // CreateRow and CreateColumn return new objects owned by this panel but do not add
            // them to it.
            return new CnWbsColumnHeaderRow(this);
        }


        protected override IgColumn CreateColumn()
        {
            return new CnWbsColumnHeaderColumn(this);
        }

        #endregion


        #region -- メソッド [処理] --

        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        private void InitializeInstance()
        {
			// Only editing is switched off; activation and selection keep the base panel's
			// settings.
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
