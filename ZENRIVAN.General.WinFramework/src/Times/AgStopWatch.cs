/*
 * Measures elapsed wall-clock time with pauses, using a Windows Forms timer that refreshes
 * ElapsedTime every 100 ms while running. Start resets every time value and creates a fresh timer.
 * Resume pauses by stopping the timer and noting the moment, and Restart continues it and adds the
 * paused span to a total that each tick subtracts. Stop records StopTime and releases the timer,
 * as Dispose does.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Times
{
    /// <summary>
    /// <para>AgStopWatch class는 시간측정을 위한 stopwatch 기능 클래스입니다.</para>
    /// <para>AgStopWatch class는 IgStopWatch interface를 구현합니다.</para>
    /// <para>AgStopWatch class는 AgDisposable class를 상속받습니다.</para>
    /// </summary>
    public abstract class AgStopWatch : AgDisposable, IgStopWatch
    {
        #region 변수선언부
        private DateTime _startTime;
        private DateTime _stopTime;
        private TimeSpan _elapsedTime;

        /// <summary>
        /// Set by Resume and read by Restart as the start of the current pause; _resumeElapsedTime
        /// sums the finished pauses since Start.
        /// </summary>
        private DateTime _resumeTime;
        private TimeSpan _resumeElapsedTime;

        private Timer _timer;
        #endregion

        #region 생성자, 소멸자
        /// <summary>
        /// 생성자
        /// </summary>
        protected AgStopWatch()
        {
            this.InitializeInstance();
        }
        /// <summary>
        /// 소멸자
        /// </summary>
        ~AgStopWatch()
        {
            this.Dispose(false);
        }
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion

        #region Properties
        /// <summary>
        /// stopwatch가 시작된 시간
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return this._startTime;
            }
        }
        /// <summary>
        /// stopwatch가 멈춘 시간
        /// </summary>
        public DateTime StopTime
        {
            get
            {
                return this._stopTime;
            }
        }
        /// <summary>
        /// elapsed milliseconds (경과된 밀리초)
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get
            {
                return this._elapsedTime;
            }
        }
        /// <summary>
        /// stopwatch 시작여부
        /// </summary>
        public Boolean IsStarted
        {
            get
            {
                // Reflects whether a live timer object is held; pausing keeps the timer, so Resume
                // and Restart read the paused state from Timer.Enabled instead.
                return CgInstanceUtil.IsAlived(this._timer);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// timer가 현재 시간으로 업데이트 될 때마다 발생되는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimer(Object sender, EventArgs e)
        {
            // Example: started 10:00:00, paused from 10:00:05 to 10:00:08, tick at 10:00:10 gives
            // 10 s minus 3 s = 7 s. The value changes only on ticks, so it lags by up to one
            // interval.
            this._elapsedTime = DateTime.Now.Subtract(this._startTime) - this._resumeElapsedTime;
        }
        #endregion

        #region Method - public
        /// <summary>
        /// stopwatch를 시작합니다.
        /// </summary>
        public void Start()
        {
            this._elapsedTime = TimeSpan.Zero;

            this._resumeElapsedTime = TimeSpan.Zero;

            this._startTime = DateTime.Now;
            this._resumeTime = DateTime.Now;
            // Dropping any earlier timer first keeps a second Start from leaving an old timer
            // ticking into OnTimer alongside the new one.
            this.DisposeTimer();
            this._timer = this.CreateTimer();
            this._timer.Stop();
            // Interval is in milliseconds; Tick arrives through the owning thread's message loop,
            // so a thread without one sees no updates until Stop.
            this._timer.Interval = 100;
            this._timer.Tick += new EventHandler(this.OnTimer);
            this._timer.Start();

            // Gives ElapsedTime a value at once instead of leaving it at zero until the first
            // tick.
            this._elapsedTime = DateTime.Now.Subtract(this._startTime);
        }
        /// <summary>
        /// stopwatch를 정지합니다.
        /// </summary>
        public void Stop()
        {
            if (this.IsStarted)
            {
                this._stopTime = DateTime.Now;
                // The final span runs straight from StartTime to StopTime, with no subtraction of
                // the pause total that OnTimer applies.
                this._elapsedTime = this._stopTime.Subtract(this._startTime);
                this.DisposeTimer();
            }
        }
        public void Resume()
        {
            if (IsStarted)
            {
                // Only a running timer is paused, so a second Resume in a row does not move the
                // pause start.
                if (this._timer.Enabled)
                {
                    this._timer.Stop();

                    this._resumeTime = DateTime.Now;
                }
            }
        }
        public void Restart()
        {
            if (IsStarted)
            {
                // Only a paused timer is continued, so calling this while running adds nothing to
                // the pause total.
                if (!this._timer.Enabled)
                {
                    this._timer.Start();

                    this._resumeElapsedTime += DateTime.Now.Subtract(this._resumeTime);
                }
            }
        }
        #endregion

        #region Method - Private
        #region Initialize
        private void InitializeInstance()
        {
            this._startTime = DateTime.Now;
            this._stopTime = DateTime.Now;
            this._elapsedTime = TimeSpan.Zero;
            
            this._resumeTime = DateTime.Now;
            this._resumeElapsedTime = TimeSpan.Zero;

            this._timer = null;
        }
        private void TerminateInstance()
        {
            this.DisposeTimer();

            this._startTime = DateTime.Now;
            this._stopTime = DateTime.Now;
            this._elapsedTime = TimeSpan.Zero;

            this._resumeTime = DateTime.Now;
            this._resumeElapsedTime = TimeSpan.Zero;
        }
        #endregion

        #region Create Instances
        private Timer CreateTimer()
        {
            return new Timer();
        }
        #endregion

        #region Dispose Instances
        private void DisposeTimer()
        {
            if (CgInstanceUtil.IsAlived(this._timer))
            {
                this._timer.Enabled = false;
                // Removing a new delegate for the same method and instance detaches the one Start
                // attached.
                this._timer.Tick -= new EventHandler(this.OnTimer);
                this._timer.Dispose();
            }

            this._timer = null;
        }
        #endregion
        #endregion
    }
}
