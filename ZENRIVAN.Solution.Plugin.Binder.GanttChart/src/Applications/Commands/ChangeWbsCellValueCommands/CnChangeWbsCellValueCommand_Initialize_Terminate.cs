/*
 * Sets the command up as undoable, with no wait cursor and a fresh CnChangeWbsCellValueStored to
 * hold the edit, and links disposal to TerminateInstance.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.Solution.Common.Framework.Applications.Commands;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeWbsCellValueCommands {
    public partial class CnChangeWbsCellValueCommand : AcCommand {
        private const string _FORMAT_UNDOREDO = "\"{0}\" 入力";

        public CnChangeWbsCellValueCommand() {
            InitializeInstance();
        }

        ~CnChangeWbsCellValueCommand() {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing) {
            // TerminateInstance runs only on explicit disposal, not from the finalizer. The base
            // cleanup runs in both cases.
            if (disposing) {
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        private void InitializeInstance() {
            UseWaitCursor = false;
            CanUndoRedo = true;
            UndoRedoStored = new CnChangeWbsCellValueStored();
        }

        private void TerminateInstance() {
        }
    }
}
