/*
 * Stored data for the command that resizes the right end of a plan, kept for undo and redo. It
 * adds no fields and implements its stored interface on top of the AnCurrentStored base, so
 * everything it holds comes from that base. Both the initialize and terminate hooks are empty.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanRightCommands
{
    /// <summary>
    /// CTCY+[g̋L^B
    /// </summary>
    public class CnResizePlanRightStored : AnCurrentStored, InResizePlanRightStored
    {
        // -------------------------------------------------------------------
        // \z[֐
        // -------------------------------------------------------------------
        #region \z[֐

        /// <summary>
        /// 
        /// </summary>
        public CnResizePlanRightStored()
        {
            // Calls the empty initialize hook; the instance's state is whatever the base
            // constructor set up.
            this.InitializeInstance();
        }

        /// <summary>
        /// f[_B
        /// </summary>
        ~CnResizePlanRightStored()
        {
            base.Dispose(false);
        }

        /// <summary>
        /// fŊ֐iŪj
        /// </summary>
        /// <param name="disposing">éfobONςł邩</param>
        protected override void DisposeCore(bool disposing)
        {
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
