namespace ZENRIVAN.General.WinFramework.Times
{
	/// <summary>
	/// <para>CgStopWatch class는 시간측정을 위한 stopwatch 기능 클래스입니다.</para>
	/// <para>CgStopWatch class는 AgStopWatch class를 상속받습니다.</para>
	/// </summary>
	public class CgStopWatch : AgStopWatch
    {
        #region 생성자, 소멸자
		/// <summary>
		/// 생성자
		/// </summary>
        public CgStopWatch()
        {
            this.InitializeInstance();
        }
		/// <summary>
		/// 소멸자
		/// </summary>
		~CgStopWatch()
        {
			// Disposes with disposing false, so managed teardown in TerminateInstance is skipped.
			this.Dispose(false);
        }
		protected override void DisposeCore(bool disposing)
		{
			if(disposing)
			{
				// Runs before the base teardown, so the stopwatch timer still exists at this
				// point.
				this.TerminateInstance();
			}

			base.DisposeCore(disposing);
		}
        #endregion

        #region 초기화
		private void InitializeInstance()
		{
		}
		private void TerminateInstance()
		{
        }
        #endregion
    }
}
