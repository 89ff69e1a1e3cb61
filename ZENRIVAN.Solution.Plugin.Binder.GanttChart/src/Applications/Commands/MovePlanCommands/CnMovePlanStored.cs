/*
 * Undo and redo storage for the move-plan command, with no members of its own; any snapshot
 * handling comes from AnCurrentStored. The finalizer calls Dispose(false), so TerminateInstance
 * runs only on an explicit dispose.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MovePlanCommands
{
    public class CnMovePlanStored
        : AnCurrentStored
        , InMovePlanStored
    {
        #region Constructors and Finalizer

        public CnMovePlanStored()
        {
            InitializeInstance();
        }
        ~CnMovePlanStored()
        {
            Dispose(false);
        }
        /// <summary>
        /// The base dispose runs after the local teardown in both the explicit and the finalizer
        /// paths.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        #endregion

        #region Service Methods

        private void InitializeInstance()
        {
            // インスタンスの初期化を行います。
        }
        private void TerminateInstance()
        {
            // インスタンスの終了を行います。
        }

        #endregion
    }
}
