/*
 * Modal dialog for choosing the Gantt grid's start and end dates. The caller sets StartDate,
 * EndDate, MaxStartDate and MinEndDate before showing it, because Load is the only point where
 * these are copied into the pickers' bounds and values and into the description label. When the
 * dialog is closed with OK, FormClosing reads the pickers back into StartDate and EndDate and
 * validates them. If a check fails, it shows a message, focuses the offending picker and cancels
 * the close. After the dialog returns, the caller reads StartDate and EndDate.
 */
using System;

using System.Windows.Forms;

using ZENRIVAN.Solution.Common.Framework.Definitions;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.GridPeriodCommands
{
    public partial class CnGridPeriodForm : CgDisposableForm, InGridPeriodForm
    {
        #region Enumerator

        /// <summary>
        /// Initialize fills every control; the two Invalid modes only move focus to the picker
        /// whose value failed, after ShowError has displayed the message.
        /// </summary>
        private enum EnUpdateMode
        {
            Initialize,
            InvalidStartDate,
            InvalidEndDate,
        }

        #endregion

        #region Declaration

        /// <summary>
        /// Values exchanged with the caller; the setters store them without range checks, and
        /// validation only happens at close.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Upper bound for the start picker and lower bound for the end picker; both have private
        /// getters and are only read for picker limits and message text.
        /// </summary>
        private DateTime _startMaxDate;
        private DateTime _endMinDate;

        #endregion

        #region Constructor/Destructor

        public CnGridPeriodForm()
        {
            // Defaults are in place before the designer builds the controls; the controls read
            // them only later, when Load runs.
            InitializeInstance();
            InitializeComponent();
        }

        ~CnGridPeriodForm()
        {
            // The finalizer passes false, so TerminateInstance is skipped on that path.
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region PublicMethods

        public DateTime StartDate
        {
            get { return _startDate; }

            set
            {
                DateTime startDate = value;

                if (startDate != _startDate)
                {
                    _startDate = startDate;
                }
            }
        }

        public DateTime EndDate
        {
            get { return _endDate; }

            set
            {
                DateTime endDate = value;

                if (endDate != _endDate)
                {
                    _endDate = endDate;
                }
            }
        }

        public DateTime MaxStartDate
        {
            private get { return _startMaxDate; }

            // Clamps down to GANTT_CHART_MAX_END_DATE, so a value past that limit is stored as the
            // limit itself.
            set
            {
                DateTime startMaxDate = value;

                if (startMaxDate != _startMaxDate)
                {
                    if (startMaxDate > CcConstUtil.GANTT_CHART_MAX_END_DATE)
                    {
                        _startMaxDate = CcConstUtil.GANTT_CHART_MAX_END_DATE;
                    }
                    else
                    {
                        _startMaxDate = startMaxDate;
                    }
                }
            }
        }

        public DateTime MinEndDate
        {
            private get { return _endMinDate; }

            // Clamps up to GANTT_CHART_MIN_START_DATE, so a value earlier than that limit is
            // stored as the limit itself.
            set
            {
                DateTime endMinDate = value;

                if (endMinDate != _endMinDate)
                {
                    if (endMinDate < CcConstUtil.GANTT_CHART_MIN_START_DATE)
                    {
                        _endMinDate = CcConstUtil.GANTT_CHART_MIN_START_DATE;
                    }
                    else
                    {
                        _endMinDate = endMinDate;
                    }
                }
            }
        } 

        #endregion

        #region EventHandlers

        private void CnGridPeriodForm_Load(object sender, EventArgs e)
        {
            this.InitializeForm();
        }

        private void CnGridPeriodForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the OK path reads and checks the pickers; Cancel, Escape or the window's close
            // box leave StartDate and EndDate as the caller set them.
            if (this.DialogResult == DialogResult.OK)
            {
                // The pickers must be read first, because both validators read the StartDate and
                // EndDate properties rather than the controls.
                this.GetFormData();

                bool validated = this.ValidateData();

                if (!validated)
                {
                    // Keeps the dialog open after the error box so the user can correct the
                    // focused date.
                    e.Cancel = true;
                }
            }
        }
        
        private void CnGridPeriodForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.TerminateForm();
        }
    
        private void _btnOK_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult (OK) closes the modal dialog through FormClosing, which
            // validates and may cancel. Setting it again, or a Close, would check twice and under
            // Mono end the dialog after the cancel.
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // With DialogResult set to Cancel, FormClosing skips validation and the dialog always
            // closes.
            this.DialogResult = DialogResult.Cancel;
            this.Close();            
        }

        #endregion

        #region PrivateMethods

        private void InitializeInstance()
        {
            _startDate = CcConstUtil.GANTT_CHART_MIN_START_DATE;
            _endDate   = CcConstUtil.GANTT_CHART_MAX_END_DATE;

            _startMaxDate = CcConstUtil.GANTT_CHART_MAX_END_DATE;
            _endMinDate   = CcConstUtil.GANTT_CHART_MIN_START_DATE;
        }

        private void TerminateInstance()
        {
        }

        private bool ValidateStartDate()
        {
            String message = "";

            // Rejects a start date outside the fixed Gantt range or later than the end date; an
            // empty message means the value is valid.
            if (StartDate < CcConstUtil.GANTT_CHART_MIN_START_DATE ||
                StartDate > CcConstUtil.GANTT_CHART_MAX_END_DATE   ||
                StartDate > EndDate)
            {
                EgDateTimeFormat format = EgDateTimeFormat.YYYY_MM_DD;

                String range1 = CgDateTimeUtil.ToString(CcConstUtil.GANTT_CHART_MIN_START_DATE, format);
                // The upper bound shown in the message comes from MaxStartDate, while the check
                // above uses the fixed maximum end date.
                String range2 = CgDateTimeUtil.ToString(MaxStartDate, format);
                String range  = String.Format("{0} ～ {1}", range1, range2);

                message = String.Format("開始日は、以下の日付範囲内で、かつ終了日を超えない日付を設定して下さい。\r\n\r\n{0}", range);
            }

            // ShowError returns true only when it displayed a message, so a non-empty message
            // makes this return false.
            return !ShowError(message, EnUpdateMode.InvalidStartDate);
        }

        private bool ValidateEndDate()
        {
            String message = ""; 

            if (EndDate > CcConstUtil.GANTT_CHART_MAX_END_DATE ||
                EndDate < CcConstUtil.GANTT_CHART_MIN_START_DATE ||
                EndDate < StartDate)
            {
                EgDateTimeFormat format = EgDateTimeFormat.YYYY_MM_DD;

                String range1 = CgDateTimeUtil.ToString(MinEndDate, format);
                String range2 = CgDateTimeUtil.ToString(CcConstUtil.GANTT_CHART_MAX_END_DATE, format);
                String range  = String.Format("{0} ～ {1}", range1, range2);

                message = String.Format("終了日は、以下の日付範囲内で、かつ開始日以上の日付を設定して下さい。\r\n\r\n{0}", range);
            }

            // The length limit is only checked when the range checks produced no message, so at
            // most one error is shown per close.
            if (CgStringUtil.IsNE(message))
            {
                int  maxCount = 36;

                // For example, a start of 2020/04/01 plus 36 months gives 2023/04/01, and minus
                // one day gives 2023/03/31. An end of 2023/03/31 passes, while 2023/04/01 fails.
                DateTime maxEndDate = StartDate.AddMonths(maxCount);
                
                maxEndDate = maxEndDate.AddDays(-1);

                if (EndDate > maxEndDate)
                {
                    // Integer division turns 36 into "36ヶ月(3 年)"; a maxCount that is not a
                    // multiple of 12 would show a truncated year count.
                    string maxperiod = String.Format("{0}ヶ月({1} 年)", maxCount, (maxCount/12));

                    message = String.Format("期間が {0}を超えています。{1}以内で設定して下さい。", maxperiod, maxperiod);
                }
            }

            return !ShowError(message, EnUpdateMode.InvalidEndDate);
        }

        /// <summary>
        /// The end date is validated only if the start date passed, so a bad start date is reported
        /// and focused first.
        /// </summary>
        private bool ValidateData()
        {
            bool ret = true;

            if (ret)
            {
                ret = this.ValidateStartDate();
            }

            if (ret)
            {
                ret = this.ValidateEndDate();
            }

            return ret;
        }

        private void InitializeForm()
        {
            this.UpdateForm(EnUpdateMode.Initialize);
        }

        private void TerminateForm()
        {
        }

        #endregion

        #region ProcedureMethods

        private void UpdateForm(EnUpdateMode updateMode)
        {
            switch (updateMode)
            {
                // Each picker gets its bounds before its value, because DateTimePicker throws
                // ArgumentOutOfRangeException when Value falls outside MinDate..MaxDate.
                case EnUpdateMode.Initialize:

                    this.SetStartDateMin();
                    this.SetStartDateMax();
                    this.SetStartDateValue();

                    this.SetEndDateMin();
                    this.SetEndDateMax();
                    this.SetEndDateValue();

                    // Runs after the values are set and builds its text from the same properties,
                    // so the label shows the period that was passed in.
                    this.SetDescriptionText();

                    break;

                case EnUpdateMode.InvalidStartDate:
                                       
                    this.SetStartDateFocus();
                    
                    break;

                case EnUpdateMode.InvalidEndDate:
                                       
                    this.SetEndDateFocus();
                    
                    break;
            }
        }

        /// <summary>
        /// Both pickers are read unconditionally, overwriting StartDate and EndDate even if
        /// validation then fails.
        /// </summary>
        private void GetFormData()
        {
            this.GetStartDateValue();
            this.GetEndDateValue();
        }

        #endregion

        #region StartDate

        private void SetStartDateMin()
        {
            _dtpStartDate.MinDate = CcConstUtil.GANTT_CHART_MIN_START_DATE;
        }

        private void SetStartDateMax()
        {
            _dtpStartDate.MaxDate = MaxStartDate;
        }

        private void SetStartDateValue()
        {
            _dtpStartDate.Value = StartDate;
        }

        private void GetStartDateValue()
        {
            StartDate = _dtpStartDate.Value;
        }

        private void SetStartDateFocus()
        {
            CgControlUtil.SetFocus(_dtpStartDate, false);
        }

        #endregion

        #region EndDate

        private void SetEndDateMin()
        {
            _dtpEndDate.MinDate = MinEndDate;
        }

        private void SetEndDateMax()
        {
            _dtpEndDate.MaxDate = CcConstUtil.GANTT_CHART_MAX_END_DATE;
        }

        private void SetEndDateValue()
        {
            _dtpEndDate.Value = EndDate;
        }

        private void GetEndDateValue()
        {
            EndDate = _dtpEndDate.Value;
        }

        private void SetEndDateFocus()
        {
            CgControlUtil.SetFocus(_dtpEndDate, false);
        } 

        #endregion

        #region Description

        private void SetDescriptionText()
        {
            EgDateTimeFormat dateFormat = EgDateTimeFormat.YYYY_MM_DD;

            DateTime minStartDate = CcConstUtil.GANTT_CHART_MIN_START_DATE;
            DateTime maxEndDate = CcConstUtil.GANTT_CHART_MAX_END_DATE;

            // {0} and {1} hold the current period, {2} and {3} the start-date bounds, {4} and {5}
            // the end-date bounds, and {6} the length limit. The 36 months passed for {6} is kept
            // separately from maxCount in ValidateEndDate, so both need to change together.
            String format = "・現在の期間\r\n    {0} ～ {1}\r\n\r\n・以下の条件内で設定して下さい。\r\n    開始日 ： {2} ～ {3}\r\n    終了日 ： {4} ～ {5}\r\n    期 \u3000間 ： {6}以内\r\n\r\n・本画面で設定した期間が長ければ長いほど、\r\n  またタスク数が多ければ多いほど処理時間が長くなります。";
            String text   = string.Format(format, CgDateTimeUtil.ToString(this.StartDate, dateFormat), CgDateTimeUtil.ToString(this.EndDate, dateFormat), 
                                                  CgDateTimeUtil.ToString(minStartDate, dateFormat), CgDateTimeUtil.ToString(this.MaxStartDate, dateFormat), 
                                                  CgDateTimeUtil.ToString(this.MinEndDate, dateFormat), CgDateTimeUtil.ToString(maxEndDate, dateFormat), 
                                                  string.Format("{0}ヶ月({1} 年)", 36, 36 / 12));

            _lblDescription.Text = text;
        }

        #endregion

        #region Others

        /// <summary>
        /// When the message is empty, this returns false and shows nothing. Otherwise it shows an
        /// error box owned by this form, runs UpdateForm to focus the failing picker, and returns
        /// true.
        /// </summary>
        private bool ShowError(String message, EnUpdateMode updateMode)
        {
            if (!CgStringUtil.IsNE(message))
            {
                CgMsgBoxUtil.ShowError(this, message);
                this.UpdateForm(updateMode);

                return true;
            }

            return false;
        }

        #endregion
    }
}
