using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns
{
    /** 
     * @file
     * @brief <b>[IgColumn継承]　バー行ヘッダー列</b>
     */
    /** 
     * @brief <c>[IgColumn継承]　バー行ヘッダー列</c>
     */
    [Serializable()]
    public class CnBarRowHeaderColumn
        : AnBarColumn, InBarRowHeaderColumn
    {
        #region フィールド
        /// <summary>
        ///  日付
        /// </summary>
        private DateTime _dateTime;
        #endregion

        #region プロパティ

        /// <summary>
        ///  日付
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                return _dateTime;
            }

            // Assigning an equal value changes nothing.
            set
            {
                DateTime value0 = value;
                if (value0 != _dateTime)
                {
                    _dateTime = value0;
                }
            }
        }
        #endregion

        #region コンストラクタ・デストラクタ
        /** 
         * @brief パネルを指定して、インスタンスを初期化
         * @param[in] ownerBarRowHeaderPanel 所属バー行ヘッダーパネル
         */
        public CnBarRowHeaderColumn(InBarRowHeaderPanel ownerBarRowHeaderPanel)
            : base(ownerBarRowHeaderPanel)
        {
            this.InitializeInstance();
        }

        /** 
         * @brief 複製用コンストラクタ
         * @param[in] source 複製元
         */
        protected CnBarRowHeaderColumn(CnBarRowHeaderColumn source)
            : base(source)
        {
            // The copy constructor copies the date, so a Clone keeps the same date as its source.
            this.CloneInstance(source);
        }

        /** 
         * @brief デストラクタ
         */
        ~CnBarRowHeaderColumn()
        {
            this.Dispose(false);
        }

        /** 
         * @brief 管理リソース破棄処理
         * @param disposing true:解放対象有   false:解放対象無
         * @note
         * @attention
         *    なるべくこのメソッドはオーバーライドせず、Disposeメソッドはprotected virtualで定義すること。
         */
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion


        #region 公開メソッド
        /** 
         * @brief クローン生成
         * @return 複製
         * @note
         * @attention
         */
        public override object Clone()
        {
            // Cloning goes through the protected copy constructor so the base part is copied too.
            return new CnBarRowHeaderColumn(this);
        }
        #endregion

        #region privateメソッド
        /** 
         * @brief インスタンス初期化処理
         * @param なし
         * @return なし
         * @note
         * @attention
         */
        private void InitializeInstance()
        {
            // A new column starts at today's date until a date is assigned.
            _dateTime = DateTime.Today;
        }

        /** 
         * @brief 複製用メソッド
         * @param source 複製元
         * @return なし
         * @note
         * @attention
         */
        private void CloneInstance(CnBarRowHeaderColumn source)
        {
            _dateTime = source._dateTime;
        }

        /** 
         * @brief インスタンス終了処理
         * @param なし
         * @return なし
         * @note
         * @attention
         */
        private void TerminateInstance()
        {
        }
        #endregion
    }
}
