/*
 * Shows a modal progress form while a worker thread runs, and keeps the form in step with the
 * work. StartEnd creates the form from the type given to the constructor, subscribes to the
 * thread's update event and the form's cancel event, and then shows the form as a dialog. Run, on
 * the worker, polls until that form is shown, runs the progress thread and records the outcome in
 * ThreadState; unless the run was aborted, it then tears the form down through StopEnd. Each
 * update copies title, message and progress onto the form, and a cancel from the form calls Stop.
 * The form fields are volatile because both the thread that shows the form and the worker read and
 * clear them.
 */
namespace ZENRIVAN.General.WinFramework.Threads.Progresses {
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinFramework.Applications.Informations;
    using ZENRIVAN.General.WinFramework.Events;
    using ZENRIVAN.General.WinFramework.Tools.ToolForms.Progresses;
    using ZENRIVAN.General.WinFramework.Threads.Workers;
    using ZENRIVAN.General.WinFramework.Utils;

    // ========================================
    // UANode: Progress::AgProgressThreadController

    public abstract class AgProgressThreadController : AgWorkerThreadController, IgProgressThreadController {

        // ====================
        // Variable

        private volatile Type                      _progressFormType;
        /// <summary>
        /// The same instance as _progressFormAsForm, seen through the progress-form interface; null
        /// when the created form does not implement IgProgressForm.
        /// </summary>
        private volatile IgProgressForm            _progressFormAsInterface;
        /// <summary>
        /// The created form as a Form, used for ShowDialog, Close and Dispose; null before
        /// CreateProgressForm and after DisposeProgressForm.
        /// </summary>
        private volatile Form                      _progressFormAsForm;
        /// <summary>
        /// Copied onto the form only in ShowProgressForm, so a change made after the form is shown
        /// does not reach it.
        /// </summary>
        private volatile bool                      _canCancel;

        // ====================
        // Constructor/Destructor

        protected AgProgressThreadController(IgProgressThread progressThread, Type progressFormType) : base(progressThread) {
            // Only the form type is stored here; the form itself is created later in StartEnd.
            this.InitializeInstance(progressFormType);
        }
        ~AgProgressThreadController() {
        }

        private void InitializeInstance(Type progressFormType) {
            this._progressFormType        = progressFormType;
            this._progressFormAsInterface = null;
            this._progressFormAsForm      = null;
            // Cancelling is allowed until CanCancel is set to false.
            this._canCancel               = true;
            return;
        }

        // ====================
        // Attribute

        public bool CanCancel {
            set { this._canCancel = value; }
        }
        protected IgProgressThread ProgressThread {
            get { return (IgProgressThread)(this.WorkerThread); }
        }
        protected bool IsProgressFormAlived {
            get {
                bool ret;
                // Both fields are read once into locals, so both checks test the same instances
                // even if another thread clears the fields in between.
                IgProgressForm progressFormAsInterface = this._progressFormAsInterface;
                Form progressFormAsForm = this._progressFormAsForm;

                // Alive needs both the interface view and a Form that passes
                // CgInstanceUtil.IsAlived, so a form type that is not an IgProgressForm never
                // counts as alive.
                if (CgInstanceUtil.IsNull(progressFormAsInterface) == false &&
                    CgInstanceUtil.IsAlived(progressFormAsForm)    == true ) {
                    ret = true;
                }
                else {
                    ret = false;
                }
                return (ret);
            }
        }
        protected bool IsProgressFormShowed {
            get {
                bool ret;
                IgProgressForm progressFormAsInterface = this._progressFormAsInterface;
                Form progressFormAsForm = this._progressFormAsForm;

                // Shown adds two conditions to alive: the window handle exists and the form
                // reports itself activated. The && chain stops at the first false, so IsActivated
                // is read only after the first two checks pass.
                ret = this.IsProgressFormAlived               == true &&
                      CgControlUtil.IsHandleCreated(progressFormAsForm) == true &&
                      progressFormAsInterface.IsActivated     == true;
                return (ret);
            }
        }
        protected IgProgressForm ProgressFormAsInterface {
            get { return (this._progressFormAsInterface); }
        }
        protected Form ProgressFormAsForm {
            get { return (this._progressFormAsForm); }
        }

        // ====================
        // Command - Event

        private void OnProgressThreadUpdatedInternal(object sender, IgEventArgs e) {
            // This private wrapper is what gets subscribed, so the same delegate can be removed
            // later; the virtual call reaches any override in a subclass.
            this.OnProgressThreadUpdated(sender, e);
            return;
        }
        private void OnProgressFormCanceledInternal(object sender, IgEventArgs e) {
            this.OnProgressFormCanceled(sender, e);
            return;
        }

        /// <summary>
        /// Runs on whichever thread raises UpdatedEvent, and drops the update while the form is not
        /// shown, for example before the dialog appears or after it closes.
        /// </summary>
        protected virtual void OnProgressThreadUpdated(object sender, IgEventArgs e) {
            IgProgressForm progressFormAsInterface = this._progressFormAsInterface;

            if (this.IsProgressFormShowed == true) {
                // The three values are set before UpdateProgressForm is called, so the form works
                // from the latest state.
                progressFormAsInterface.Title    = this.ProgressThread.Title;
                progressFormAsInterface.Message  = this.ProgressThread.Message;
                progressFormAsInterface.Progress = this.ProgressThread.Progress;
                
                // Handle
                CgMethodUtil.Invoke(new MethodInvoker(progressFormAsInterface.UpdateProgressForm));
            }
            return;
        }
        protected virtual void OnProgressFormCanceled(object sender, IgEventArgs e) {
            // The form is not closed here; only Stop is called.
            this.Stop();
            return;
        }

        // ====================
        // Lifecycle

        protected override void StartEnd() {
            // The form is created and both handlers are attached before ShowProgressForm, because
            // ShowDialog blocks this thread until the dialog closes.
            this.CreateProgressForm();
            this.AddProgressThreadUpdatedHandler();
            this.AddProgressFormCanceledHandler();

            // Handle - End
            this.ShowProgressForm();
            return;
        }
        protected override void StopEnd() {
            // Handlers are removed first, so no update or cancel reaches a form that is being
            // closed.
            this.RemoveProgressThreadUpdatedHandler();
            this.RemoveProgressFormCanceledHandler();
            Form mainForm = CgInformationManager.Global.Provider.MainForm;

            // Handle - End
            if (CgInstanceUtil.IsAlived(mainForm)) {
                // Activating the main form hands focus back to it as the modal progress dialog
                // goes away.
                CgMethodUtil.Invoke(new MethodInvoker(mainForm.Activate));
            }
            // Close comes before Dispose; DisposeProgressForm clears both fields whether or not
            // the form was still shown.
            this.CloseProgressForm();
            this.DisposeProgressForm();
            return;
        }
        /// <summary>
        /// Drives the work on the worker thread. ThreadState moves from Running to Succeeded,
        /// Failed or Aborted, and exceptions from the work only change that state.
        /// </summary>
        protected override void Run() {
            try {
                try {
                    this.ThreadState = EgThreadState.Running;
                    // Waiting first puts the dialog on screen before any progress update is
                    // raised, because updates are ignored until then.
                    this.WaitReadyProgressForm();
                    this.ProgressThread.Run();
                }
                catch (System.Threading.ThreadAbortException) {
                    this.ThreadState = EgThreadState.Aborted;
                    // ResetAbort keeps the abort from being rethrown at the end of this catch
                    // block, so the thread ends normally after the finally block.
                    System.Threading.Thread.ResetAbort();
                }
                catch (Exception) {
                    // The exception itself is discarded; only the Failed state remains.
                    this.ThreadState = EgThreadState.Failed;
                }
            }
            finally {
                // Still being Running here means no catch block ran, so the work succeeded.
                if (this.IsRunning == true) {
                    this.ThreadState = EgThreadState.Succeeded;
                }
                // An aborted run does not call StopEnd on this path, so the form is neither closed
                // nor disposed here.
                if (this.IsSucceeded == true ||
                    this.IsFailed    == true ) {
                    try {
                        this.StopEnd();
                    }
                    catch (Exception exception) {
                        string method = "Run()";
                        // A teardown failure is only written out for debugging, so the completed
                        // event below is still raised.
                        CgDebugUtil.WriteLine(this, method, exception.ToString());
                    }
                }
                // Raised on every path, with null arguments, after the state has reached its final
                // value.
                this.RaiseCompletedEvent(this, null);
            }
            return;
        }

        /// <summary>
        /// Blocks the calling thread until the dialog closes; does nothing if the form was never
        /// created or lacks IgProgressForm.
        /// </summary>
        protected void ShowProgressForm() {
            if (this.IsProgressFormAlived == true) {
                this._progressFormAsInterface.CanCancel = this._canCancel;

                // Handling
                this._progressFormAsForm.ShowDialog();
            }
            return;
        }
        protected void CloseProgressForm() {
            // Only a form that is still shown is closed, through CgMethodUtil.Invoke rather than a
            // direct call.
            if (this.IsProgressFormShowed == true) {
                // Handling
                CgMethodUtil.Invoke(new MethodInvoker(this._progressFormAsForm.Close));
            }
            return;
        }
        protected void WaitReadyProgressForm() {
            while (this.IsProgressFormShowed == false) {
                // Sleeps while polling; this loop never ends if the form never becomes shown, for
                // example when the form type does not implement IgProgressForm. This worker owns no
                // window, so it pumps no messages: under Mono, DoEvents on any thread reads the shared
                // X connection, and doing so while the UI thread created the form crashed the process.
                System.Threading.Thread.Sleep(10);
            }
            // One extra pause lets the UI thread finish pending activation and paint messages
            // before the work starts.
            System.Threading.Thread.Sleep(10);
            return;
        }

        protected void CreateProgressForm() {
            // The explicit cast throws InvalidCastException if the configured type creates
            // something that is not a Form.
            this._progressFormAsForm      = (Form)(CgInstanceUtil.Create(this._progressFormType));
            // as yields null instead of throwing when the form lacks IgProgressForm, and the form
            // then never counts as alive or shown.
            this._progressFormAsInterface = this._progressFormAsForm as IgProgressForm;
            return;
        }
        protected void DisposeProgressForm() {
            if (this.IsProgressFormShowed == true) {
                // Handling: queued without waiting, since under Mono a call posted to the closed
                // dialog can be dropped once its window is gone, and this worker then waited forever.
                try {
                    CgMethodUtil.BeginInvoke(new MethodInvoker(this._progressFormAsForm.Dispose));
                }
                catch (ObjectDisposedException) { }
            }
            // With both fields cleared, ShowProgressForm and the form-handler methods do nothing
            // until CreateProgressForm runs again.
            this._progressFormAsForm      = null;
            this._progressFormAsInterface = null;
            return;
        }

        protected void AddProgressThreadUpdatedHandler() {
            // Calling this twice subscribes twice, and each remove call takes away only one
            // subscription.
            this.ProgressThread.UpdatedEvent += this.OnProgressThreadUpdatedInternal;
            return;
        }
        protected void RemoveProgressThreadUpdatedHandler() {
            this.ProgressThread.UpdatedEvent -= this.OnProgressThreadUpdatedInternal;
            return;
        }
        protected void AddProgressFormCanceledHandler() {
            // Skipped when the form is missing or not an IgProgressForm, so no cancel can come
            // from such a form.
            if (this.IsProgressFormAlived == true) {
                this._progressFormAsInterface.CanceledEvent += this.OnProgressFormCanceledInternal;
            }
            return;
        }
        protected void RemoveProgressFormCanceledHandler() {
            if (this.IsProgressFormAlived == true) {
                this._progressFormAsInterface.CanceledEvent -= this.OnProgressFormCanceledInternal;
            }
            return;
        }
    }
}
