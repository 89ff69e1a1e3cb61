/*
 * User-control counterpart of the command-executable panel: the same begin, core and end hooks run
 * for a command key, and the resulting actions go to the owning form. It also adds designer
 * support with its own component container.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
    public class CgCommandExecutableUserControl : CgDisposableUserControl, IgCommandExecutable
    {
        public CgCommandExecutableUserControl()
        {
            // Instance setup runs before the designer components are created; the base constructor
            // has already done the same for its own container.
            InitializeInstance();
            InitializeComponent();
        }

        ~CgCommandExecutableUserControl()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { TerminateInstance(); }
            base.DisposeCore(disposing);
        }

        public virtual void ExecuteCommand(string key)
        {
            ExecuteCommandBegin(key);
            EgActions actions = ExecuteCommandCore(key);
            ExecuteCommandEnd(key, actions);
            ExecuteAction(actions);
        }

        /// <summary>
        /// The actions are dropped silently when the owning form does not implement
        /// IgCommandExecutable.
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


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This override runs before CgDisposableUserControl.Dispose: it disposes this class's
            // own component container, then base.Dispose runs DisposeCore, which reaches this
            // class's override and TerminateInstance, and disposes the base class's separate
            // container.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        /// <summary>
        /// Distinct from the base class's private field of the same name; each class disposes its
        /// own.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion // Component Designer generated code
    }
}
