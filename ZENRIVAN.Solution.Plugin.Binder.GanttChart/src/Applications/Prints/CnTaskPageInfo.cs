/*
 * Splits the visible rows of a Gantt chart's WBS grid into print pages, each holding at most a
 * given number of visible rows. Setup walks the rows once and stores each page as a CnPage with
 * its first and last row index. It then sets the page number range on the base class and moves to
 * the first page. FirstPage, CurrentPage and LastPage map the base class's 1-based page numbers
 * onto that list, so they only work after Setup has run.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    using ZENRIVAN.General.WinFramework.Applications.Prints;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
    using System;
    using System.Collections.Generic;

    using DateTime = System.DateTime;

    public class CnTaskPageInfo : AgPageInfo, InGanttChartPageInfo
    {
        #region Private Field

        private List<InPage> _pages;

        #endregion

        #region Constructor and Destructor

        public CnTaskPageInfo()
        {
            this.InitializeInstance();
        }

        ~CnTaskPageInfo()
        {
        }

        #endregion

        #region Public Property

        /// <summary>
        /// Page numbers start at 1, so page n is at list index n - 1. Setup always leaves at least
        /// one page, so page 1 exists once it has run.
        /// </summary>
        public InPage FirstPage
        {
            get
            {
                return _pages[this.FirstPageNo - 1];
            }
        }

        public InPage CurrentPage
        {
            get
            {
                return _pages[this.CurrentPageNo - 1];
            }
        }

        public InPage LastPage
        {
            get
            {
                return _pages[this.LastPageNo - 1];
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Example with taskPerPage 3 and seven rows where rows 2 and 5 are hidden: rows 0, 1 and 3
        /// fill the first page, giving CnPage(0, 3). Rows 4 and 6 follow, and row 6 is the last
        /// row, giving CnPage(4, 6). A page's range can therefore include hidden rows that lie
        /// between its visible ones.
        /// </summary>
        public void Setup(InGanttChart ganttChart, DateTime startDate, DateTime endDate, int dayPerPage, int taskPerPage)
        {
            InWbsRowCollection rows = ganttChart.WbsGrid.BodyPanel.Rows as InWbsRowCollection;
            int firstRowIndex = 0;
            int lastRowIndex = rows.Count - 1;
            _pages.Clear();

            // int.MinValue marks that no page is open yet.
            int oldStartIndex = int.MinValue;
            int oldEndIndex = int.MinValue;
            int actualRowCount = 0;
            for (int rowIndex = firstRowIndex; rowIndex <= lastRowIndex; rowIndex++)
            {
                if (rows[rowIndex].IsVisibled)
                {
                    actualRowCount++;
                    oldEndIndex = rowIndex;

                    if (actualRowCount == 1)
                    {
                        oldStartIndex = rowIndex;
                    }

                    // A page is closed when it reaches taskPerPage visible rows, or at the last
                    // row if that row is visible. If the last row is hidden, the trailing partial
                    // page is added after the loop.
                    if ((actualRowCount == taskPerPage) || (rowIndex == lastRowIndex))
                    {
                        oldEndIndex = rowIndex;
                        _pages.Add(new CnPage(oldStartIndex, oldEndIndex));
                        actualRowCount = 0;
                        oldStartIndex = int.MinValue;
                        oldEndIndex = int.MinValue;
                    }
                }
            }

            if (actualRowCount > 0)
            {
                _pages.Add(new CnPage(oldStartIndex, oldEndIndex));
            }

            // With no rows, or none visible, one CnPage(0, 0) is added so the page range is still
            // 1 to 1.
            if (_pages.Count == 0)
            {
                _pages.Add(new CnPage(0, 0));
            }

            this.FirstPageNo = 1;
            this.LastPageNo = _pages.Count;
            this.MoveFirst();
        }

        #endregion Public Method

        #region Private Method

        private void InitializeInstance()
        {
            _pages = new List<InPage>();
        }

        #endregion Private Method
    }
}
