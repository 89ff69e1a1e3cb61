/*
 * Property page for editing a project's holidays on a month calendar. The public constructor
 * clones Property.Holidays into the working copy _holidays. When the control loads, the calendar's
 * bold dates are set from that copy's keys. Each date the user picks flips between bold and plain,
 * changing only the calendar. Apply rebuilds _holidays from the bold dates and assigns a fresh
 * clone of it to Property.Holidays. Explicit disposal clears the working copy and sets it to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Informations;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;
using ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties;

namespace ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties
{
    //----------------------------------------------------------------------
    /// <summary>
    /// ホリデープロジェクトプロパティクラスです。
    /// </summary>
    //----------------------------------------------------------------------
    public class CcHolidayProjectProperty : CcProjectPropertyUserControl
    {
        #region - 列挙型(Enumerate) -

        #region + 画面更新種別列挙型(EcUpdateMode) +

        //------------------------------------------------------------------
        /// <summary>
        /// 画面更新種別列挙型です。
        /// </summary>
        //------------------------------------------------------------------
        private enum EcUpdateMode
        {
            /// <summary>
            /// The only update mode, so UpdateUserControl has just this one case.
            /// </summary>
            Initialize,		    // 初期化
        }

        #endregion

        #endregion

        #region - コンストラクタ・デストラクタ(Constructor & Destructor) -

        #region + ホリデープロジェクトプロパティクラスコンストラクタ(CcHolidayProjectProperty) +

        //------------------------------------------------------------------
        /// <summary>
        /// ホリデープロジェクトプロパティクラスの新しいインスタンスを初期化します。
        /// </summary>
        //------------------------------------------------------------------
        protected CcHolidayProjectProperty()
        {
            // Builds the controls only; no working holiday copy is made on this path.
            this.InitializeComponent();
        }

        //------------------------------------------------------------------
        /// <summary>
        /// ホリデープロジェクトプロパティクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="property">
        /// プロジェクトプロパティです。
        /// </param>
        //------------------------------------------------------------------
        public CcHolidayProjectProperty(IcProperty property)
            : base(property)
        {
            // Clones the property's holidays before the controls are built, so edits act on a copy
            // and Property.Holidays changes only on Apply.
            this.InitializeInstance();
            this.InitializeComponent();
        }

        #endregion

        #region + ホリデープロジェクトプロパティクラスデストラクタ(~CcHolidayProjectProperty) +

        //------------------------------------------------------------------
        /// <summary>
        /// ホリデープロジェクトプロパティクラスの明示的なデストラクタです。
        /// </summary>
        //------------------------------------------------------------------
        ~CcHolidayProjectProperty()
        {
            // False skips TerminateInstance, so the working copy is cleared only on explicit
            // disposal.
            this.Dispose(false);
        }

        #endregion

        #endregion

        #region - メソッド(Method) -

        #region + インスタンスを破棄する(DisposeCore) +

        /// <summary>
        /// On explicit disposal, clears and drops _holidays before the base cleanup runs.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region + プロジェクトプロパティを更新する(Apply) +

        /// <summary>
        /// The order matters: the bold dates are first collected into _holidays, and only then
        /// copied to the property. Reversing the steps would write the previous working copy.
        /// </summary>
        public override void Apply()
        {
            this.GetUserControlData();
            this.ApplyData();
        }

        #endregion

        #endregion

        #region - イベントハンドラ等(Event Handler) -

        /// <summary>
        /// Fills the calendar once the control loads, after InitializeComponent has created it.
        /// </summary>
        private void CcHolidayProjectProperty_Load(object sender, EventArgs e)
        {
            this.InitializeUserControl();
        }

        /// <summary>
        /// Because MaxSelectionCount is 1, e.Start is the single date clicked. Clicking a bold date
        /// makes it plain, and clicking it again makes it bold once more.
        /// </summary>
        private void _mcHoliday_DateSelected(object sender, DateRangeEventArgs e)
        {
            DateTime date = e.Start;

            if (this.IsExistsHolidayCalendarBoldedDate(date))
            {
                this.RemoveHolidayCalendarBoldedDate(date);
            }
            else
            {
                this.AddHolidayCalendarBoldedDate(date);
            }
        }

        #endregion

        #region - プライベートメソッド(Private Method) -

        #region + インスタンスを初期化する(InitializeInstance) +

        /// <summary>
        /// A clone keeps page edits out of the property's own collection until Apply.
        /// </summary>
        private void InitializeInstance()
        {
            _holidays = this.CloneHolidays(this.Property.Holidays);
        }

        #endregion

        #region + インスタンスを終了する(TerminateInstance) +

        private void TerminateInstance()
        {
            this.DisposeHolidays();
        }

        #endregion

        #region + 休日コレクションを複製する(CloneHolidays) +

        /// <summary>
        /// The `as` cast returns null if Clone yields an object that is not an IcHolidayCollection.
        /// </summary>
        private IcHolidayCollection CloneHolidays(IcHolidayCollection holidays)
        {
            return holidays.Clone() as IcHolidayCollection;
        }

        #endregion

        #region + プロジェクト休日を初期化する(Clear) +

        /// <summary>
        /// Empties the collection but keeps the object, so GetHolidayCalendarBoldedDate can refill
        /// it; a null _holidays is skipped.
        /// </summary>
        private void ClearHolidays()
        {
            if (!_holidays.IsNull())
            {
                _holidays.Clear();
            }
        }

        #endregion

        #region + プロジェクト休日を破棄する(DisposeHoliday) +

        /// <summary>
        /// Afterwards _holidays is null; the IsNull checks in this method and in ClearHolidays
        /// tolerate that.
        /// </summary>
        private void DisposeHolidays()
        {
            if (!_holidays.IsNull())
            {
                _holidays.Clear();
                _holidays = null;
            }
        }

        #endregion

        #region + プロジェクト休日を適用する(ApplyHoliday) +

        /// <summary>
        /// The property gets its own clone, so later changes to the working copy do not reach it.
        /// </summary>
        private void ApplyHolidays()
        {
            this.Property.Holidays = this.CloneHolidays(_holidays);
        }

        #endregion

        #region + データを適用する(ApplyData) +

        /// <summary>
        /// Only the holidays are applied at present; other page data would be added here.
        /// </summary>
        private void ApplyData()
        {
            this.ApplyHolidays();
        }

        #endregion

        #region + ユーザコントロールを初期化する(InitializeUserControl) +

        private void InitializeUserControl()
        {
            this.UpdateUserControl(EcUpdateMode.Initialize);
        }

        #endregion

        #region + ユーザコントロールを更新する(UpdateUserControl) +

        /// <summary>
        /// Mode values other than Initialize fall through and do nothing.
        /// </summary>
        private void UpdateUserControl(EcUpdateMode updateMode)
        {
            switch (updateMode)
            {
                case EcUpdateMode.Initialize:
                    this.SetHolidayCalendarBoldedDate();
                    break;
            }
        }

        #endregion

        #region + ユーザコントロールのデータを取得する(GetUserControlData) +

        private void GetUserControlData()
        {
            this.GetHolidayCalendarBoldedDate();
        }

        #endregion

        #region + 休日カレンダを設定する(SetHolidayCalendarBoldedDate) +

        /// <summary>
        /// The collection's keys become the bold dates. UpdateBoldedDates is needed for the
        /// calendar to redraw with them.
        /// </summary>
        private void SetHolidayCalendarBoldedDate()
        {
            _mcHoliday.BoldedDates = _holidays.GetKeys();
            _mcHoliday.UpdateBoldedDates();
        }

        #endregion

        #region + 休日カレンダを取得する(GetHolidayCalendarBoldedDate) +

        /// <summary>
        /// Rebuilds the collection from scratch: it is cleared, and then each bold date is added as
        /// both key and value. A date that was made plain on the calendar therefore drops out.
        /// </summary>
        private void GetHolidayCalendarBoldedDate()
        {
            this.ClearHolidays();

            foreach (DateTime date in _mcHoliday.BoldedDates)
            {
                _holidays.Add(date, date);
            }
        }

        #endregion

        #region + 休日カレンダの太字の日付が存在するかどうかを取得する(IsExistsHolidayCalendarBoldedDate) +

        /// <summary>
        /// Copies BoldedDates into a list to use Contains. The match uses DateTime equality, so the
        /// time part must match as well.
        /// </summary>
        private bool IsExistsHolidayCalendarBoldedDate(DateTime dateTime)
        {
            List<DateTime> dateTimes = null;
            bool result = false;

            dateTimes = new List<DateTime>(_mcHoliday.BoldedDates);
            result = dateTimes.Contains(dateTime);
            dateTimes.Clear();
            dateTimes = null;

            return result;
        }

        #endregion

        #region + 太字の日付を休日カレンダに追加する(AddHolidayCalendarBoldedDate) +

        /// <summary>
        /// AddBoldedDate alone does not repaint; UpdateBoldedDates makes the new bold date show.
        /// </summary>
        private void AddHolidayCalendarBoldedDate(DateTime dateTime)
        {
            _mcHoliday.AddBoldedDate(dateTime);
            _mcHoliday.UpdateBoldedDates();
        }

        #endregion

        #region + 太字の日付を休日カレンダから削除する(RemoveHolidayCalendarBoldedDate) +

        /// <summary>
        /// As with adding, the calendar shows the removal only after UpdateBoldedDates.
        /// </summary>
        private void RemoveHolidayCalendarBoldedDate(DateTime dateTime)
        {
            _mcHoliday.RemoveBoldedDate(dateTime);
            _mcHoliday.UpdateBoldedDates();
        }

        #endregion 

        #region + 構成オブジェクトを破棄する(Dispose) +

        /// <summary>
        /// Releases the designer container when disposing; the holiday copy is handled separately
        /// in DisposeCore.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. MaxSelectionCount of 1 makes each click a single date, which the
        /// DateSelected handler relies on. MinDate and MaxDate limit which days can be toggled.
        /// </summary>
        private void InitializeComponent()
        {
            this._lblHoliday = new System.Windows.Forms.Label();
            this._lblDescription = new System.Windows.Forms.Label();
            this._mcHoliday = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            this._lblHoliday.AutoSize = true;
            this._lblHoliday.Location = new System.Drawing.Point(2, 2);
            this._lblHoliday.Name = "_lblHoliday";
            this._lblHoliday.Size = new System.Drawing.Size(29, 12);
            this._lblHoliday.TabIndex = 2;
            this._lblHoliday.Text = "休日";
            this._lblDescription.AutoSize = true;
            this._lblDescription.Location = new System.Drawing.Point(17, 214);
            this._lblDescription.Name = "_lblDescription";
            this._lblDescription.Size = new System.Drawing.Size(229, 24);
            this._lblDescription.TabIndex = 3;
            this._lblDescription.Text = "休日に設定したい日付を選択して下さい。\r\n太字で表示されている日付が、休日となります。\r\n" +
                "";
            this._mcHoliday.BackColor = System.Drawing.Color.White;
            this._mcHoliday.FirstDayOfWeek = System.Windows.Forms.Day.Sunday;
            this._mcHoliday.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this._mcHoliday.ForeColor = System.Drawing.Color.Black;
            this._mcHoliday.Location = new System.Drawing.Point(4, 20);
            this._mcHoliday.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
            this._mcHoliday.MaxSelectionCount = 1;
            this._mcHoliday.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this._mcHoliday.Name = "_mcHoliday";
            this._mcHoliday.ShowToday = false;
            this._mcHoliday.ShowTodayCircle = false;
            this._mcHoliday.TabIndex = 5;
            this._mcHoliday.TitleBackColor = System.Drawing.Color.Gray;
            this._mcHoliday.TitleForeColor = System.Drawing.Color.Black;
            this._mcHoliday.TrailingForeColor = System.Drawing.Color.DarkGray;
            this._mcHoliday.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this._mcHoliday_DateSelected);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mcHoliday);
            this.Controls.Add(this._lblDescription);
            this.Controls.Add(this._lblHoliday);
            this.Name = "CcHolidayProjectProperty";
            this.Size = new System.Drawing.Size(360, 360);
            this.Load += new System.EventHandler(this.CcHolidayProjectProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region - 変数(Variable) -

        /// <summary>
        /// The working copy of the holidays that Apply writes back; it is null after explicit
        /// disposal or when the parameterless constructor is used.
        /// </summary>
        private IcHolidayCollection _holidays;                                    // 休日

        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;
        private Label _lblHoliday;
        private Label _lblDescription;
        private MonthCalendar _mcHoliday;

        #endregion
    }
}
