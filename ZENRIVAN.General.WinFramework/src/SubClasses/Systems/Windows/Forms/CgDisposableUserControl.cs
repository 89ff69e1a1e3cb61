/*
 * User-control counterpart of the disposable panel: it reports Control.IsDisposed through the
 * framework interface, enables double buffering, and routes disposal through an overridable
 * DisposeCore hook.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
    public class CgDisposableUserControl : System.Windows.Forms.UserControl,
        IgDisposableUserControl
    {
        bool IgDisposable.IsDisposed
        {
            get
            {
                return base.IsDisposed;
            }
        }
        public CgDisposableUserControl()
        {
            // Instance setup comes before creation of the designer container.
            InitializeInstance();
            InitializeComponent();
        }

        ~CgDisposableUserControl()
        {
            Dispose(false);
        }

        protected virtual void DisposeCore(bool disposing)
        {
            if (disposing) { TerminateInstance(); }
        }

        /// <summary>
        /// Returns the instance itself for callers that hold only the interface but need the
        /// UserControl type.
        /// </summary>
        public System.Windows.Forms.UserControl AsUserControl { get { return this; } }

        private void InitializeInstance()
        {
            this.DoubleBuffered = true;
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
            // Skips DisposeCore once the control is disposed, then releases the designer container
            // and lets UserControl finish; a false argument from the finalizer runs DisposeCore
            // without TerminateInstance.
            if (!base.IsDisposed) { DisposeCore(disposing); }
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        private System.ComponentModel.IContainer components;

        #endregion // Component Designer generated code
    }
}
