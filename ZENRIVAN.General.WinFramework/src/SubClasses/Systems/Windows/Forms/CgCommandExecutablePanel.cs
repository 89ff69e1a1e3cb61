/*
 * Double-buffered panel that runs named commands through a fixed sequence of overridable steps and
 * passes the resulting actions up to its owning form.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
    public class CgCommandExecutablePanel : CgDisposablePanel, IgCommandExecutable
    {
        public CgCommandExecutablePanel()
        {
            InitializeInstance();
        }

        ~CgCommandExecutablePanel()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { TerminateInstance(); }
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// The begin, core and end hooks run in that order for the key, and the actions returned by
        /// the core step go to ExecuteAction last, after ExecuteCommandEnd has seen them.
        /// </summary>
        public virtual void ExecuteCommand(string key)
        {
            ExecuteCommandBegin(key);
            EgActions actions = ExecuteCommandCore(key);          
            ExecuteCommandEnd(key, actions);
            ExecuteAction(actions);
        }

        /// <summary>
        /// Forwards the actions to the owning form when that form implements IgCommandExecutable;
        /// otherwise they are dropped without error.
        /// </summary>
        public virtual void ExecuteAction(EgActions actions)
        {
            System.Windows.Forms.Form form = CgControlUtil.GetOwnerForm(this);
            IgCommandExecutable executable = form as IgCommandExecutable;
            if (!CgInstanceUtil.IsNull(executable))
            {
                executable.ExecuteAction(actions);
            }
        }

        protected virtual void ExecuteCommandBegin(string key)
        {
            // Nothing.
        }

        /// <summary>
        /// The default reports EgActions.None, which ExecuteAction still forwards.
        /// </summary>
        protected virtual EgActions ExecuteCommandCore(string key)
        {
            return EgActions.None;
        }

        protected virtual void ExecuteCommandEnd(string key, EgActions actions)
        {
            // Nothing.
        }

        private void InitializeInstance()
        {
            // Nothing.
        }

        private void TerminateInstance()
        {
            // Nothing.
        }
    }
}
