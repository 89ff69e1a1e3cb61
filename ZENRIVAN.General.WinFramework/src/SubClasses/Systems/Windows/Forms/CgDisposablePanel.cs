/*
 * Panel that exposes the framework's disposable interface and gives subclasses a DisposeCore hook
 * for their own cleanup, with double buffering turned on at construction.
 */
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms
{
    public class CgDisposablePanel : Panel, IgDisposablePanel
    {
        /// <summary>
        /// Maps the interface's flag onto Control.IsDisposed.
        /// </summary>
        bool IgDisposable.IsDisposed
        {
            get
            {
                return base.IsDisposed;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // DisposeCore runs only while the control is not yet disposed, before the designer
            // container and the Panel base are released, so subclass cleanup still finds its
            // resources intact.
            if(!base.IsDisposed){ DisposeCore(disposing); }
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        private System.ComponentModel.IContainer components;

        #endregion // Component Designer generated code

        public CgDisposablePanel()
        {
            InitializeInstance();
            InitializeComponent();
        }

        ~CgDisposablePanel()
        {
            Dispose(false);
        }

        /// <summary>
        /// Override chain: subclasses call base.DisposeCore after their own cleanup, as the
        /// command-executable panel does.
        /// </summary>
        protected virtual void DisposeCore(bool disposing)
        {
            if (disposing) { TerminateInstance(); }
        }

        public Panel AsPanel { get { return this; } }

        private void InitializeInstance()
        {
            this.DoubleBuffered = true;
        }

        private void TerminateInstance()
        {
            // Nothing.
        }
    }
}
