/*
 * Undo record for the expand toggle. It adds the row index and the pre-toggle expanded flag to the
 * before and after snapshots inherited from AnCurrentStored. The command fills it in StoreByOld
 * and StoreByNew. Undo applies IsExpanded directly, and redo applies its negation.
 */
using ZENRIVAN.General.WinGridControl;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ExpandTaskCommands
{
    /// <summary>
    /// ExpandTask class.
    /// </summary>
    public class CnExpandTaskStored : AnCurrentStored, InExpandTaskStored
    {
        #region Fields
        /// <summary>
        /// Row index used for the WBS grid, the bar grid and Current.Tasks alike.
        /// </summary>
        private int _taskIndex;
        /// <summary>
        /// Expanded state of the row before the command toggled it.
        /// </summary>
        private bool _isExpanded;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public CnExpandTaskStored()
        {
            InitializeInstance();
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~CnExpandTaskStored()
        {
            Dispose(false);
        }
        #endregion

        #region Event processes
 
        #endregion

        #region Overrideds

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                //────────────────────
                // Termination of user instance.
                //────────────────────
                TerminateInstance();
            }
            // The base call disposes the inherited old and new snapshots.
            base.DisposeCore(disposing);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Task index.
        /// </summary>
        public int TaskIndex
        {
            get { return _taskIndex; }
            set
            {
                int tmpTaskIndex = value;
                if (tmpTaskIndex != _taskIndex)
                {
                    _taskIndex = tmpTaskIndex;
                }
            }
        }
        /// <summary>
        /// Expand flag.
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                bool tmpIsExpanded = value;
                if (tmpIsExpanded != _isExpanded)
                {
                    _isExpanded = tmpIsExpanded;
                }
            }
        }
        #endregion

        #region Virtual routine methods

        #endregion

        #region Instance methods

        /// <summary>
        /// Initializing user instance.
        /// </summary>
        private void InitializeInstance()
        {
            _taskIndex = default(int);
            // The default is expanded; the command overwrites both fields before any undo or redo.
            _isExpanded = true;
        }
        /// <summary>
        /// Terminating user instance.
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion

        #region Static methods
        #endregion
    }
}
