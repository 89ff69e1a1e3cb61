/*
 * Body column of the bar grid that carries one extra flag, IsHoliday, on top of what AnBarColumn
 * holds. The plain constructor clears the flag. Clone builds a new column through the copying
 * constructor, which passes the source to AnBarColumn and then copies the flag.
 */
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using System;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
    /// <summary>
    /// Serializable, so _isHoliday travels with the column when it is serialized.
    /// </summary>
    [Serializable]
    public class CnBarBodyColumn : AnBarColumn, InBarBodyColumn
    {
        #region -- メンバ変数 --

        /// <summary>
        /// The holiday flag; it is false after construction unless copied from a source column.
        /// </summary>
        private bool _isHoliday;

        #endregion


        #region -- 構築・破棄 --

        /// <constructor cref="CnBarBodyColumn(ownerBarBodyPanel)">
        /// <summary>指定された条件でインスタンスを生成する。</summary>
        /// <param name="ownerBarBodyPanel">列が属するパネル</param>
        /// </constructor>
        public CnBarBodyColumn(InBarBodyPanel ownerBarBodyPanel)
            : base(ownerBarBodyPanel)
        {
            // インスタンス初期化
            InitializeInstance();
        }


        /// <constructor cref="CnBarBodyColumn(source)">
        /// <summary>指定された条件でインスタンスを生成する。</summary>
        /// <param name="source">複製元</param>
        /// </constructor>
        protected CnBarBodyColumn(CnBarBodyColumn source)
            : base(source)
        {
            // インスタンス複製
            CloneInstance(source);
        }


        /// <destructor cref="~CnBarBodyColumn()">
        /// <summary>インスタンスを破棄するコードです。</summary>
        /// </destructor>
        ~CnBarBodyColumn()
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
        /// <para>祝日なら</para>
        /// </summary>
        public bool IsHoliday
        {
            set
            {
                // The setter only stores the value. Nothing is raised or redrawn here, and setting
                // the same value leaves the field unchanged.
                bool valueTemp = value;

                if (valueTemp != _isHoliday)
                {
                    _isHoliday = valueTemp;
                }
            }
            get
            {
                return _isHoliday;
            }
        }

        #endregion


        #region -- メソッド [ICloneableインタフェース] --

        /// <summary>
        /// <para>外部公開クローンメソッド。<sea cref="ICloneable.Clone()"/>にて呼ばれています。</para>
        /// </summary>
        public override object Clone()
        {
            // The copy gets the source's holiday flag; anything else it shares with the source is
            // decided by AnBarColumn's copying constructor.
            return new CnBarBodyColumn(this);
        }

        #endregion


        #region -- メソッド [処理] --

        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インスタンスを初期化します。</para>
        /// </summary>
        private void InitializeInstance()
        {
            // A new column starts with the flag cleared until IsHoliday is set.
            _isHoliday = false;
        }


        /// <summary>
        /// <para>【PRIVATEメソッド】</para>
        /// <para>インスタンスを複製します。</para>
        /// </summary>
        private void CloneInstance(CnBarBodyColumn source)
        {
            // Reading the source's private field is allowed because both objects are the same
            // class.
            _isHoliday = source._isHoliday;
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
