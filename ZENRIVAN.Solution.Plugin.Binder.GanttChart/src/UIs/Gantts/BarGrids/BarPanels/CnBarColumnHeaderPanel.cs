/*
 * Column header panel of the bar grid, with editing turned off. Its four factory overrides give
 * the base panel bar row and column collections, plus header rows and columns that take this panel
 * as their owner. Rows and columns made through these factories are therefore always of the bar
 * header types.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels
{
    public class CnBarColumnHeaderPanel : CgColumnHeaderPanel, InBarColumnHeaderPanel
    {
        #region -- 構築・破棄 --

        /// <constructor cref="CnBarColumnHeaderPanel()">
        /// <summary>指定された条件でインスタンスを生成します。</summary>
        /// </constructor>
        public CnBarColumnHeaderPanel()
			: base()
        {
            // インスタンス初期化
            InitializeInstance();
        }


        /// <destructor cref="~CnBarColumnHeaderPanel()">
        /// <summary>インスタンスを破棄するコードです。</summary>
        /// </destructor>
        ~CnBarColumnHeaderPanel()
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
            // This is the same row collection type the bar row header panel creates.
            return new CnBarRowCollection();
        }


        protected override IgColumnCollection CreateColumns()
        {
            return new CnBarColumnCollection();
        }
        

        protected override IgRow CreateRow()
        {
            // Each new row receives this panel as its owner; CreateColumn below does the same for
            // columns.
            return new CnBarColumnHeaderRow(this);
        }


        /// <summary>
        /// Each call returns a new column but does not add it to the panel.
        /// </summary>
        protected override IgColumn CreateColumn()
        {
            return new CnBarColumnHeaderColumn(this);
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
