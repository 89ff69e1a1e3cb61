/*
 * Stored data for the milestone command, kept for undo and redo. It adds no fields of its own and
 * implements its stored interface on top of the AnCurrentStored base, so all the state it carries
 * comes from that base. The initialize and terminate hooks are empty.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MilestoneCommands
{
    /// <summary>
    /// CXg[̋L^B
    /// </summary>
    public class CnMilestoneStored : AnCurrentStored, InMilestoneStored
    {
        // -------------------------------------------------------------------
        // \z[֐
        // -------------------------------------------------------------------
        #region \z[֐

        /// <summary>
        /// 
        /// </summary>
        public CnMilestoneStored()
        {
            // Calls the empty initialize hook, which leaves the base state as the base constructor
            // created it.
            this.InitializeInstance();
        }

        /// <summary>
        /// f[_B
        /// </summary>
        ~CnMilestoneStored()
        {
            base.Dispose(false);
        }

        /// <summary>
        /// fŊ֐iŪj
        /// </summary>
        /// <param name="disposing">éfobONςł邩</param>
        protected override void DisposeCore(bool disposing)
        {
            // ؖiwb_L[gpbYŁAOLĂj
            if (disposing)
            {
                // The empty terminate hook runs only on an explicit dispose, before the base
                // cleanup.
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion ///////////////////////////////////////////

        #region nh

        /// <summary>
        /// X^X̏ڂpR[hB
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// X^X̔jpR[hB
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion ///////////////////////////////////////////
    }
}
