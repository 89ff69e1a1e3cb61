/*
 * Holds the gantt chart's display settings as plain values: a display mode and period, calendar
 * start and end dates, the date the view starts at, the bar mode, and a zigzag flag with its date.
 * A new instance gets defaults worked out from today. The protected copy constructor, used by
 * Clone, copies every field, and all of them are value types, so a clone shares nothing with its
 * source. Setters store a changed value and do nothing else: no events are raised, no ranges are
 * checked, and a StartDate later than EndDate is accepted.
 */
using System;
using Framework = ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
    // APPEARANCE CLASS: 간트차트 외형을 구현한 CnAppearance 클래스
    [Serializable]
    public class CnAppearance : AgDisposable, InAppearance
    {
        #region Attribute

        // ATTRIBUTE: 속성
        private EnDisplayMode _displayMode;
        private int _displayPeriod;
        private DateTime _startDate;
        private DateTime _endDate;
        private DateTime _displayStartDate;
        private EnBarMode _barMode;
        private bool _isZigzag;
        /// <summary>
        /// The zigzag date is kept while the flag is false, so turning IsZigzag back on reuses the
        /// last date.
        /// </summary>
        private DateTime _zigzagDate;
        #endregion


        #region Constructor/Destructor

        // CREATE METHOD: 생성자
        public CnAppearance()
        {
            // Only the public constructor applies the defaults; the copy constructor skips them
            // and takes every value from the source.
            this.InitializeInstance();
        }
        // CLONE METHOD: 복사 생성자
        protected CnAppearance(CnAppearance source)
        {
            // The copy constructor does not call InitializeInstance, so each field must be set in
            // CloneInstance or it keeps its type default.
            this.CloneInstance(source);
        }
        // DESTROY METHOD: 소멸자
        ~CnAppearance()
        {
            // Passing false makes DisposeCore skip TerminateInstance.
            this.Dispose(false);
        }
        #endregion


        #region Dispose
        // DISPOSE METHOD: 인스턴스의 자원을 해제한다
        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { this.TerminateInstance(); }
            base.DisposeCore(disposing);
        }
        #endregion


        #region Property

        // PROPERTY: DISPLAY MODE
        public EnDisplayMode DisplayMode
        {
            get { return _displayMode; }
            set
            {
                EnDisplayMode displayMode = value;
                // The comparison only skips a redundant write; the other setters follow the same
                // pattern and have no further effect.
                if (displayMode != _displayMode) { _displayMode = displayMode; }
            }
        }
        // PROPERTY: DISPLAY PERIOD
        public int DisplayPeriod
        {
            get { return _displayPeriod; }
            set
            {
                int displayPeriod = value;
                if (displayPeriod != _displayPeriod) { _displayPeriod = displayPeriod; }
            }
        }
        // PROPERTY: START DATE
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                DateTime startDate = value;
                if (startDate != _startDate) { _startDate = startDate; }
            }
        }
        // PROPERTY: END DATE
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                DateTime endDate = value;
                if (endDate != _endDate) { _endDate = endDate; }
            }
        }
        // PROPERTY: DISPLAY START DATE
        public DateTime DisplayStartDate
        {
            get { return _displayStartDate; }
            set
            {
                DateTime displayStartDate = value;
                if (displayStartDate != _displayStartDate) { _displayStartDate = displayStartDate; }
            }
        }
        // PROPERTY: BAR MODE
        public EnBarMode BarMode
        {
            get { return _barMode; }
            set
            {
                EnBarMode barMode = value;
                if (barMode != _barMode) { _barMode = barMode; }
            }
        }
        // PROPERTY: IS PLAN MODE
        public bool IsPlanMode { get { return this.BarMode == EnBarMode.Plan; } }
        // PROPERTY: IS PROGRESS MODE
        public bool IsProgressMode { get { return this.BarMode == EnBarMode.Progress; } }
        // PROPERTY: IS ZIGZAG
        public bool IsZigzag
        {
            get { return _isZigzag; }
            set
            {
                bool isZigzag = value;
                if (isZigzag != _isZigzag) { _isZigzag = isZigzag; }
            }
        }
        // PROPERTY: ZIGZAG DATE
        public DateTime ZigzagDate
        {
            get { return _zigzagDate; }
            set
            {
                DateTime zigzagDate = value;
                if (zigzagDate != _zigzagDate) { _zigzagDate = zigzagDate; }
            }
        }
        #endregion


        #region IMPLEMENT: System.ICloneable
        // CLONE METHOD: 복제본 생성을 지원한다
        public object Clone()
        {
            // Returns a new instance built by the copy constructor, not a reference to this one.
            return new CnAppearance(this);
        }
        #endregion


        #region Initialize/Terminate

        // INITIALIZE METHOD: 인스턴스를 초기화한다
        private void InitializeInstance()
        {
            // These constants are used only to place the default calendar start and end dates.
            const int _DEFAULT_BEFORE_MONTHS = -1;
            const int _DEFAULT_CALENDAR_PERIOD = 13;

            DateTime now = DateTime.Today;

            _displayMode = EnDisplayMode.Day;
            _displayPeriod = 35;

            _startDate = now.AddMonths(_DEFAULT_BEFORE_MONTHS);
            // The calendar runs from one month before today to one day short of thirteen months
            // after that. For example, day 15 of month M gives a start on day 15 of month M-1 and
            // an end on day 14 of month M+12. AddMonths clamps to the month's last day, so day 31
            // becomes day 30 in a 30-day month.
            _endDate = _startDate.AddMonths(_DEFAULT_CALENDAR_PERIOD).AddDays(-1);
            _displayStartDate = now;

            // A new appearance starts in plan mode, so IsPlanMode is true and IsProgressMode is
            // false until BarMode changes.
            _barMode = EnBarMode.Plan;

            _isZigzag = false;
            _zigzagDate = DateTime.Today;
        }
        // CLONE INSTANCE METHOD: 인스턴스를 복제한다
        private void CloneInstance(CnAppearance source)
        {
            // Copies each of the eight fields one to one; a field added to the class must also be
            // added here, or clones drop it.
            _displayMode = source._displayMode;
            _displayPeriod = source._displayPeriod;
            _startDate = source._startDate;
            _endDate = source._endDate;
            _displayStartDate = source._displayStartDate;
            _barMode = source._barMode;
            _isZigzag = source._isZigzag;
            _zigzagDate = source._zigzagDate;
        }
        // TERMINATE METHOD: 인스턴스를 종결한다
        private void TerminateInstance()
        {
        }
        #endregion
    }
}
