/*
 * Holds an undo/redo pair of InCurrent snapshots, one taken before a command changes the document
 * and one after, and owns both. Assigning either property first disposes whatever snapshot was
 * already in that slot, so a replaced snapshot must not be used again. Disposing the stored object
 * disposes both snapshots. Command-specific stored types derive from this class and add their own
 * parameters.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands
{
    /// <summary>
    /// Undo redo stored instance.
    /// </summary>
    public abstract class AnCurrentStored : AgUndoRedoStored, InCurrentStored
    {
        #region Fields
        /// <summary>
        /// Snapshot taken before the command runs; undo restores a clone of it.
        /// </summary>
        private InCurrent _oldCurrent;
        /// <summary>
        /// Snapshot taken after the command runs; redo restores a clone of it.
        /// </summary>
        private InCurrent _newCurrent;
        #endregion

        #region Constructor and Destructors
        /// <summary>
        /// Constuctor.
        /// </summary>
        protected AnCurrentStored()
        {
            InitializeInstance();
        }
        /// <summary>
        /// Destructor called by GC.
        /// </summary>
        ~AnCurrentStored()
        {
            // The finalizer passes false, so the snapshots are disposed only on an explicit
            // Dispose and not from the GC thread.
            Dispose(false);
        }
        #endregion

        #region Overrideds

        protected override void DisposeCore(bool disposing)
        {
            // Only the explicit-dispose path releases the snapshots; the base class is always
            // called afterwards to finish its own cleanup.
            if (disposing)
            {
                //────────────────────
                // Termination of user instance.
                //────────────────────
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Stored partial object for undo.
        /// </summary>
        public InCurrent OldCurrent
        {
            get { return _oldCurrent; }
            set
            {
                InCurrent tmpOldCurrent = value;
                // The previous snapshot is disposed before the new one is stored, so only one
                // snapshot per slot is ever owned at a time.
                DisposeOldCurrent();
                _oldCurrent = tmpOldCurrent;
            }
        }
        /// <summary>
        /// Stored partial object for redo.
        /// </summary>
        public InCurrent NewCurrent
        {
            get { return _newCurrent; }
            set
            {
                InCurrent tmpNewCurrent = value;
                DisposeNewCurrent();
                _newCurrent = tmpNewCurrent;
            }
        }
        #endregion

        #region Instance methods
        /// <summary>
        /// Initializing this instance.
        /// </summary>
        private void InitializeInstance()
        {
            _oldCurrent = null;
            _newCurrent = null;
        }
        /// <summary> 
        /// Terminating this instance.
        /// </summary>
        private void TerminateInstance()
        {
            // Both slots are released on termination, so a snapshot assigned and never replaced is
            // still disposed.
            DisposeOldCurrent();
            DisposeNewCurrent();
        }
        /// <summary>
        /// Dispose of the old-current object.
        /// </summary>
        private void DisposeOldCurrent()
        {
            // Dispose runs only when CgInstanceUtil.IsAlived accepts the snapshot.
            if (CgInstanceUtil.IsAlived(_oldCurrent))
            {
                _oldCurrent.Dispose();
            }
            // The field is cleared whether or not Dispose ran, so a later call or getter sees null
            // instead of a disposed object.
            _oldCurrent = null;
        }
        /// <summary>
        /// Dispose of the new-current object.
        /// </summary>
        private void DisposeNewCurrent()
        {
            if (CgInstanceUtil.IsAlived(_newCurrent))
            {
                _newCurrent.Dispose();
            }
            _newCurrent = null;
        }
        #endregion
    }
}
