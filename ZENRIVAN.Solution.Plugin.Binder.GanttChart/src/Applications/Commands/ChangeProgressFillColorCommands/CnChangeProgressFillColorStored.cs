/*
 * Extends AnCurrentStored with no state of its own: construction calls an empty
 * InitializeInstance, disposal calls an empty TerminateInstance, and everything else comes from
 * the base class.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressFillColorCommands
{
    public class CnChangeProgressFillColorStored : AnCurrentStored, InChangeProgressFillColorStored
    {
        #region CnChangeProgressFillColorStored member methods

        /// <summary>
        /// CnChangeProgressFillColorStored을 초기화 한다.
        /// </summary>
        public CnChangeProgressFillColorStored()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// 소멸자.
        /// </summary>
        ~CnChangeProgressFillColorStored()
        {
            // The finalizer passes false, so DisposeCore skips TerminateInstance and only the base
            // cleanup runs; TerminateInstance runs only when DisposeCore gets disposing true.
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

        #region InitializeInstance/CloneInstance/TerminateInstance

        /// <summary>
        /// CnChangeProgressFillColorStored을 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// CnChangeProgressFillColorStored을 정리한다.
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion

        #endregion
    }
}
