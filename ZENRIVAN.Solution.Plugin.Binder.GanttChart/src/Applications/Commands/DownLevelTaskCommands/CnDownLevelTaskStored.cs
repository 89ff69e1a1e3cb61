/*
 * Undo/redo record for a down-level task step. Alongside the OldCurrent and NewCurrent pair
 * required by InCurrentStored, it keeps two indices: the target task and its parent task. Both
 * indices start at 0 when the record is built. Disposal runs this class's cleanup first and then
 * hands over to the base class.
 */
using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DownLevelTaskCommands
{
    public class CnDownLevelTaskStored : AnCurrentStored, InDownLevelTaskStored
    {
        public CnDownLevelTaskStored()
        {
            this.InitializeInstance();
        }

        ~CnDownLevelTaskStored()
        {
            this.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            // Instance cleanup runs only when disposing is true, while the base DisposeCore is
            // reached in both cases.
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        public int TargetTaskIndex
        {
            get
            {
                return _targetTaskIndex;
            }
            set
            {
                // Assigning the value the field already holds leaves it as it is, and the setter
                // has no other effect.
                int datum = value;
                if (datum != _targetTaskIndex)
                {
                    _targetTaskIndex = datum;
                }
            }
        }

        public int ParentTaskIndex
        {
            get
            {
                return _parentTaskIndex;
            }
            set
            {
                int datum = value;
                if (datum != _parentTaskIndex)
                {
                    _parentTaskIndex = datum;
                }
            }
        }

        /// <summary>
        /// Both indices start at 0, so a record read before it is filled points at index 0 for both
        /// tasks.
        /// </summary>
        private void InitializeInstance()
        {
            _targetTaskIndex = 0;
            _parentTaskIndex = 0;
        }

        private void TerminateInstance()
        {
        }

        private int _targetTaskIndex;
        private int _parentTaskIndex;
    }
}
