/*
 * Print settings for a Gantt chart: the date range, days and tasks per page, progress drawing
 * flags, and three page-info objects. SetupPageInfo fills any unset date from the chart document's
 * appearance, then passes the same five values to the task, date and total page infos in that
 * order. The total page info is built from the other two, and it is set up last. GanttChart must
 * be assigned before SetupPageInfo, because that method dereferences it without a check. The
 * defaults are 42 days and 35 tasks per page, with the progress bar drawn and the progress rate
 * not drawn.
 */
using System;
using System.Drawing.Printing;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.WinGridControl;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    /// <summary>
    /// CnGanttChartPrintArgs class.
    /// </summary>
    /// <misc>
    /// Inheritance class AgPrintArgs
    /// Interface InGanttChartPrintArgs
    /// </misc>
    public class CnGanttChartPrintArgs : AgPrintArgs, InGanttChartPrintArgs
    {
        #region Fields
        private InGanttChart _ganttChart;
        /// <summary>
        /// Built from the date and task page infos in InitializeInstance. The getters expose these
        /// instances, and nothing replaces them.
        /// </summary>
        private InGanttChartPageInfo _totalPageInfo;
        private InGanttChartPageInfo _datePageInfo;
        private InGanttChartPageInfo _taskPageInfo;
        /// <summary>
        /// DateTime.MinValue marks the date as unset; SetupPageInfo replaces it with the chart's
        /// appearance date.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        private int _dayPerPage;
        private int _taskPerPage;
        private bool _isDrawProgressBar;
        private bool _isDrawProgressRate;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public CnGanttChartPrintArgs()
        {
            InitializeInstance();
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~CnGanttChartPrintArgs()
        {
        }
        #endregion

        #region Event processes
        #endregion

        #region Properties

        /// <summary>
        /// WbsGanntChart.
        /// </summary>
        public InGanttChart GanttChart
        {
            get { return _ganttChart; }
            set
            {
                InGanttChart tmpGanttChart = value;
                _ganttChart = tmpGanttChart;
            }
        }
        /// <summary>
        /// Total page information.
        /// </summary>
        public InGanttChartPageInfo TotalPageInfo
        {
            get { return _totalPageInfo; }
        }
        /// <summary>
        /// Page information of date sheet.
        /// </summary>
        public InGanttChartPageInfo DatePageInfo
        {
            get { return _datePageInfo; }
        }
        /// <summary>
        /// Page information of task sheet.
        /// </summary>
        public InGanttChartPageInfo TaskPageInfo
        {
            get { return _taskPageInfo; }
        }
        /// <summary>
        /// StartDate.
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                DateTime tmpStartDate = value;
                if (tmpStartDate != _startDate)
                {
                    _startDate = tmpStartDate;
                }
            }
        }
        /// <summary>
        /// EndDate.
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                DateTime tmpEndDate = value;
                if (tmpEndDate != _endDate)
                {
                    _endDate = tmpEndDate;
                }
            }
        }
        /// <summary>
        /// DayPerPage.
        /// </summary>
        public int DayPerPage
        {
            get { return _dayPerPage; }
            set
            {
                int tmpDayPerPage = value;
                if (tmpDayPerPage != _dayPerPage)
                {
                    _dayPerPage = tmpDayPerPage;
                }
            }
        }
        /// <summary>
        /// TaskPerPage.
        /// </summary>
        public int TaskPerPage
        {
            get { return _taskPerPage; }
            set
            {
                int tmpTaskPerPage = value;
                if (tmpTaskPerPage != _taskPerPage)
                {
                    _taskPerPage = tmpTaskPerPage;
                }
            }
        }
        /// <summary>
        /// Whether draw progress bar or not.
        /// </summary>
        public bool IsDrawProgressBar
        {
            get { return _isDrawProgressBar; }
            set
            {
                bool tmpIsDrawProgressBar = value;
                if (tmpIsDrawProgressBar != _isDrawProgressBar)
                {
                    _isDrawProgressBar = tmpIsDrawProgressBar;
                }
            }
        }
        /// <summary>
        /// Whether draw progress rate or not.
        /// </summary>
        public bool IsDrawProgressRate
        {
            get { return _isDrawProgressRate; }
            set
            {
                bool tmpIsDrawProgressRate = value;
                if (tmpIsDrawProgressRate != _isDrawProgressRate)
                {
                    _isDrawProgressRate = tmpIsDrawProgressRate;
                }
            }
        }
        /// <summary>
        /// Whether GanttChart is valid or not.
        /// </summary>
        protected bool IsValidGanttChart
        {
            // True when CgInstanceUtil.IsAlived accepts the assigned chart.
            get { return CgInstanceUtil.IsAlived(_ganttChart); }
        }
        #endregion

        #region Instance methods

        /// <summary>
        /// Setup page information.
        /// </summary>
        public void SetupPageInfo()
        {
            // Each date is resolved separately. Example: with only EndDate set, StartDate alone is
            // taken from the appearance. An explicit MinValue cannot be kept, because it reads as
            // unset.
            if (StartDate == DateTime.MinValue)
            {
                // The resolved date is written back, so later reads of StartDate return the value
                // that was actually used.
                StartDate = GanttChart.Document.Appearance.StartDate;
            }
            if (EndDate == DateTime.MinValue)
            {
                EndDate = GanttChart.Document.Appearance.EndDate;
            }
            var startDate = StartDate;
            var endDate = EndDate;
            var dayPerPage = DayPerPage;
            var taskPerPage = TaskPerPage;
            // The same parameters go to all three infos; TotalPageInfo, built from the other two,
            // is set up after them.
            TaskPageInfo.Setup(GanttChart, startDate, endDate, dayPerPage, taskPerPage);
            DatePageInfo.Setup(GanttChart, startDate, endDate, dayPerPage, taskPerPage);
            TotalPageInfo.Setup(GanttChart, startDate, endDate, dayPerPage, taskPerPage);
        }

        #endregion

        #region Private properties
        #endregion

        #region Private instance methods

        /// <summary>
        /// Initializing this instance.
        /// </summary>
        private void InitializeInstance()
        {
            _ganttChart = null;
            _datePageInfo = new CnDatePageInfo();
            _taskPageInfo = new CnTaskPageInfo();
            // The total page info receives the two instances created just above, so all three
            // refer to the same date and task page infos.
            _totalPageInfo = new CnTotalPageInfo(_datePageInfo, _taskPageInfo);
            _startDate = DateTime.MinValue;
            _endDate = DateTime.MinValue;
            _dayPerPage = 42;
            _taskPerPage = 35;
            _isDrawProgressBar = true;
            _isDrawProgressRate = false;
        }
        #endregion
    }
}
