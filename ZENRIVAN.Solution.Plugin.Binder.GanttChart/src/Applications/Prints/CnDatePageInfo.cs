/*
 * Splits a date range of the bar grid's header columns into print pages, each described by a first
 * and a last column index. Setup finds the columns for the start and end dates and walks every
 * column between them, skipping hidden ones. It closes a page every dayPerPage visible columns and
 * at the end of the range. Page numbers are 1-based. FirstPage, CurrentPage and LastPage turn them
 * into 0-based positions in the page list, so they are valid only after Setup has filled it.
 */
using System;
using System.Collections.Generic;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.General.WinGridControl.Panels;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    /// <summary>
    /// 指定の日付範囲で印刷するための情報を出力するクラスです。
    /// </summary>
    public class CnDatePageInfo : AgPageInfo, InGanttChartPageInfo
    {
        #region フィールド
        /// <summary>
        ///  ページリスト
        /// </summary>
        private List<InPage> _pages;
        #endregion // フィールド

        #region コンストラクタ・デストラクタ
        /** 
         * @brief デフォルトコンストラクタ
         * @param なし
         * @note
         * @attention
         */
        public CnDatePageInfo()
            : base()
        {
            this.InitializeInstance();
        }

        /** 
         * @brief デストラクタ
         * @param なし
         * @note
         * @attention
         */
        ~CnDatePageInfo()
        {
        }
        #endregion

        #region プロパティメソッド
        /// <summary>
        /// 最初のページのものを取得します
        /// </summary>
        public InPage FirstPage
        {
            get
            {
                // Page number 1 maps to list index 0, and the same offset applies to CurrentPage
                // and LastPage.
                return _pages[FirstPageNo - 1];
            }
        }

        /// <summary>
        /// 現在のページを取得します
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public InPage CurrentPage
        {
            get
            {
                return _pages[CurrentPageNo - 1];
            }
        }

        /// <summary>
        /// 最後のページを取得します
        /// </summary>
        public InPage LastPage
        {
            get
            {
                return _pages[LastPageNo - 1];
            }
        }
        #endregion // プロパティメソッド

        #region 公開メソッド
        /// <summary>
        /// 情報をもとに、印刷情報を作成します
        /// </summary>
        /// <param name="ganttChart">ガントチャート</param>
        /// <param name="startDate">開始日時</param>
        /// <param name="endDate">終了日時</param>
        /// <param name="dayPerPage">1ページに出力する日数</param>
        /// <param name="taskPerPage">1ページに出力するタスク行数</param>
        public void Setup(InGanttChart ganttChart, DateTime startDate, DateTime endDate, int dayPerPage, int taskPerPage)
        {
            // The header columns must be an InBarRowHeaderColumnCollection; with any other type
            // this as-cast gives null and the next line throws.
            InBarRowHeaderColumnCollection columns0 = ganttChart.BarGrid.RowHeaderPanel.Columns as InBarRowHeaderColumnCollection;
            int minColumnIndex0 = columns0.FindByDateTime(startDate).Index;
            int maxColumnIndex0 = columns0.FindByDateTime(endDate).Index;

            // Earlier pages are discarded, so Setup can be called again for a new range.
            _pages.Clear();

            // ページ区切りチェック
            int firstColumnIndex0 = Int32.MinValue;
            // Int32.MinValue marks that no page is open, and both indices are reset to it whenever
            // a page closes.
            int lastColumnIndex0 = Int32.MinValue;
            int day0 = 0;
            // The range includes both ends; if the end column comes before the start column, the
            // loop does not run at all.
            for (int i = minColumnIndex0; i <= maxColumnIndex0; i++)
            {
                // Hidden columns do not count toward dayPerPage and never start or end a page.
                if (columns0[i].IsVisibled == false)
                {
                    continue;
                }

                day0++;
                lastColumnIndex0 = i;
                if (day0 == 1)
                {
                    // ページの最初のカラムインデックス
                    firstColumnIndex0 = i;
                }
                // 指定されたindex分が積み上がったらページ区切り
                if (day0 == dayPerPage || (i == maxColumnIndex0))
                {
                    // 最後のカラムインデックス
                    lastColumnIndex0 = i;
                    // Example: visible columns 10 to 19 with dayPerPage 4 give pages 10-13, 14-17
                    // and 18-19, and the last one closes because 19 is the end column. A
                    // dayPerPage of zero or less never equals the count, which is at least 1 here,
                    // so the whole range becomes one page.
                    InPage page0 = new CnPage(firstColumnIndex0, lastColumnIndex0);
                    _pages.Add(page0);
                    day0 = 0; // 日数のリセット
                    firstColumnIndex0 = Int32.MinValue;
                    lastColumnIndex0 = Int32.MinValue;
                }
            }

            // This is reached when the end column is hidden. In the example above with column 19
            // hidden, column 18 is still open when the loop ends and becomes page 18-18 here.
            if (day0 > 0)
            {
                _pages.Add(new CnPage(firstColumnIndex0, lastColumnIndex0));
            }

            // A range with no visible columns still yields one page, spanning column 0 to column
            // 0.
            if (_pages.Count == 0)
            {
                _pages.Add(new CnPage(0, 0));
            }

            // LastPageNo equals the page count because page numbering starts at 1.
            FirstPageNo = 1;
            LastPageNo = _pages.Count;
            MoveFirst(); // 最初のページ番号(FirstPageNo)を出力ページ番号に代入します。
        }
        #endregion // 公開メソッド

        #region privateメソッド
        /// <summary>
        /// インスタンス初期化処理
        /// </summary>
        private void InitializeInstance()
        {
            _pages = new List<InPage>();
        }
        #endregion // privateメソッド
    }
}
