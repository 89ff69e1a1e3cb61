/*
 * Base for operations that act on one document, such as opening or saving a file, run either
 * directly on the calling thread or behind a progress form. StartOperation picks the mode from
 * DocumentRequest.IsBackground, and both modes end in the sealed Run template: RunBegin, RunCore
 * and RunEnd each run only while DocumentResult is still Succeeded, and RunFinal always runs.
 * Helpers such as ShowError and ShowConfirmation change DocumentResult, which is how a stage stops
 * the stages after it. Subclasses register file extensions and may supply a header operator, both
 * from the base constructor, and they set Document, DocumentRequest and Path before starting.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.WinFramework.Threads.Progresses;
using ZENRIVAN.General.WinFramework.Threads.Workers;
using ZENRIVAN.General.WinFramework.Tools.ToolForms;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.Progresses;
using ZENRIVAN.General.WinFramework.Utils;

using ZENRIVAN.General.WinFramework.Applications.Informations;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    public abstract class AgDocumentOperator
           : AgDisposableProgressThread
    {
        /// <summary>
        /// Document the operation works on; DisposeDocument disposes it and clears this reference.
        /// </summary>
        private IgDocument _document;
        private IgDocumentRequest _documentRequest;

        private String _path;

        /// <summary>
        /// Registered extensions in order of registration; the first one is the dialog default and
        /// every one adds an entry to the dialog filter.
        /// </summary>
        private List<SgExtension> _extensions;

        /// <summary>
        /// Number of progress sections that GetProgress divides the bar into; starts at 1.
        /// </summary>
        private int _progressSectionCount;
        /// <summary>
        /// Outcome of the operation, starting as Succeeded; every Run stage checks it before
        /// running.
        /// </summary>
        EgDocumentResult _documentResult;

        /// <summary>
        /// Created once by CreateHeaderOperator during construction and disposed in
        /// TerminateInstance.
        /// </summary>
        IgDocumentHeaderOperator _headerOperator;

        /// <summary>
        /// Volatile because RunBegin can read it while another thread sets it.
        /// </summary>
        private volatile bool _useWaitCursor;

        /// <summary>
        /// Called from the base constructor, so overrides run before the derived constructor body;
        /// they should only call AddExtension.
        /// </summary>
        protected abstract void RegistExtensions();

        /// <summary>
        /// InitializeInstance creates the extension list before it calls RegistExtensions, so
        /// AddExtension has a list to add to.
        /// </summary>
        protected AgDocumentOperator()
        {
            InitializeInstance();
        }
        ~AgDocumentOperator()
        {
            Dispose(false);
        }

        /// <summary>
        /// Managed state is reset only on an explicit Dispose, not when the finalizer runs.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        /// <summary>
        /// Display name placed before the path in GetMessage; when it is empty, GetMessage shows
        /// the path alone.
        /// </summary>
        protected virtual String Name
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Title given to the open and save file dialogs.
        /// </summary>
        protected virtual String FileDialogText
        {
            get
            {
                return "";
            }
        }

        protected IgDocument Document
        {
            get
            {
                return _document;
            }
            set
            {
                IgDocument document = value;

                _document = document;
            }
        }
        protected IgDocumentRequest DocumentRequest
        {
            get
            {
                return _documentRequest;
            }
            set
            {
                IgDocumentRequest documentRequest = value;

                _documentRequest = documentRequest;
            }
        }

        /// <summary>
        /// File the operation works on; it starts as an empty string and is set to null on dispose.
        /// </summary>
        protected String Path
        {
            get
            {
                return _path;
            }
            set
            {
                String path = value;

                CgStringUtil.IsNE(path);

                _path = path;
            }
        }

        /// <summary>
        /// True only when Path is a valid path to an existing file whose attributes mark it
        /// read-only; false otherwise.
        /// </summary>
        protected bool IsReadOnly
        {
            get
            {
                if (CgFileUtil.IsValidPath(Path) && CgFileUtil.IsExists(Path))
                {
                    IgAttributeInfo attributeInfo = new CgAttributeInfo(Path);

                    return attributeInfo.IsReadOnly;
                }

                return false;
            }
        }

        protected bool HasExtension
        {
            get
            {
                return (_extensions.Count > 0);
            }
        }
        /// <summary>
        /// Takes the first registered extension and throws when none are registered, so callers
        /// check HasExtension first, as both dialog helpers do.
        /// </summary>
        protected String DefaultExtension
        {
            get
            {
                return _extensions[0].Extension;
            }
        }
        /// <summary>
        /// Joins each extension's filter with "|"; for example, entries "Text|*.txt" and "All|*.*"
        /// give "Text|*.txt|All|*.*". With no extensions the result is empty.
        /// </summary>
        protected String FileDialogFilter
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                foreach (SgExtension extension in _extensions)
                {
                    if (builder.Length > 0)
                    {
                        builder.Append("|");
                    }

                    builder.Append(extension.FileDialogFilter);
                }

                return builder.ToString();
            }
        }

        protected int ProgressSectionCount
        {
            get
            {
                return _progressSectionCount;
            }
            set
            {
                int progressSectionCount = value;

                _progressSectionCount = progressSectionCount;
            }
        }

        /// <summary>
        /// When set, a foreground run shows the wait cursor during RunBegin; background runs ignore
        /// it.
        /// </summary>
        protected bool UseWaitCursor
        {
            get
            {
                return _useWaitCursor;
            }
            set
            {
                bool useWaitCursor = value;

                if (useWaitCursor != _useWaitCursor)
                {
                    _useWaitCursor = useWaitCursor;
                }
            }
        }

        protected EgDocumentResult DocumentResult
        {
            get
            {
                return _documentResult;
            }
            set
            {
                _documentResult = value;
            }
        }        

        protected bool IsCanceled
        {
            get
            {
                return _documentResult == EgDocumentResult.Canceled;
            }
        }
        protected bool IsFailed
        {
            get
            {
                return _documentResult == EgDocumentResult.Failed;
            }
        }
        protected bool IsSucceeded
        {
            get
            {
                return (_documentResult == EgDocumentResult.Succeeded);
            }
        }

        protected IgDocumentHeaderOperator HeaderOperator
        {
            get
            {
                return _headerOperator;
            }
        }

        /// <summary>
        /// A background request shows a progress form that drives Run; a foreground request calls
        /// Run directly on the current thread.
        /// </summary>
        protected void StartOperation()
        {
            if (DocumentRequest.IsBackground)
            {
                RunBack();
            }
            else
            {
                RunFore();
            }
        }
        /// <summary>
        /// Shows CgProgressForm for this operation and then converts the state of the returned
        /// controller into a DocumentResult.
        /// </summary>
        private void RunBack()
        {
            Type progressFormType = typeof(CgProgressForm);
            IgProgressThreadController result = null;
            result = CgToolFormsUtil.ShowProgress(this,
                                                       progressFormType,
                                                       true);

            // Unstarted, Running and Failed all count as failure and Aborted counts as
            // cancellation; any other state keeps the result that Run left.
            switch (result.ThreadState)
            {
                case EgThreadState.Unstarted:
                case EgThreadState.Running:
                case EgThreadState.Failed:
                    DocumentResult = EgDocumentResult.Failed;

                    break;
                case EgThreadState.Aborted:
                    DocumentResult = EgDocumentResult.Canceled;

                    break;
            }

            // Processes pending window messages so that the UI repaints after the progress form
            // closes.
            Application.DoEvents();
        }
        private void RunFore()
        {
            Run();
        }
        /// <summary>
        /// Sealed so the stage order and the result checks cannot be bypassed; for example, a
        /// ShowError call in RunBegin sets Failed, which skips RunCore and RunEnd.
        /// </summary>
        public sealed override void Run()
        {
            if (IsSucceeded)
            {
                RunBegin();
            }
            if (IsSucceeded)
            {
                RunCore();
            }
            if (IsSucceeded)
            {
                RunEnd();
            }

            // Runs whatever the result is, so cleanup placed here always happens.
            RunFinal();
        }
        /// <summary>
        /// A background run resets the progress form to the application name, an empty message and
        /// zero progress.
        /// </summary>
        protected virtual void RunBegin()
        {
            if (DocumentRequest.IsBackground)
            {
                Title = CgInformationManager.Global.Provider.ApplicationName;
                Message = "";
                Progress = 0;
            }
            else
            {
                if (UseWaitCursor)
                {
                    Cursor.Current = Cursors.WaitCursor;
                }
            }
        }
        protected virtual void RunCore()
        {
        }
        /// <summary>
        /// Fills the bar only after RunCore has succeeded, because RunEnd is skipped otherwise.
        /// </summary>
        protected virtual void RunEnd()
        {
            if (DocumentRequest.IsBackground)
            {
                Progress = 100;
            }
        }
        protected virtual void RunFinal()
        {
        }

        /// <summary>
        /// Called from the base constructor to create the header operator; the default returns
        /// null, meaning no header operator.
        /// </summary>
        protected virtual IgDocumentHeaderOperator CreateHeaderOperator()
        {
            return null;
        }

        protected void AddExtension(String description, String extension)
        {
            SgExtension docuemntExtension = new SgExtension(description, extension);

            _extensions.Add(docuemntExtension);
        }

        /// <summary>
        /// Starts in the request's directory only when IsExistsDirectory is true, and passes no
        /// extension or filter when none are registered; the dialog is owned by the application's
        /// main form.
        /// </summary>
        protected String ShowOpenFileDialog()
        {
            String title = FileDialogText;

            bool isExistsDirectory = DocumentRequest.IsExistsDirectory;

            String currentDirectory = (isExistsDirectory) ? DocumentRequest.Directory : null;
            String defaultExtension = (HasExtension) ? DefaultExtension : null;
            String filter = (HasExtension) ? FileDialogFilter : null;

            Form owner = CgInformationManager.Global.Provider.MainForm;

            return CgDialogUtil.ShowOpenFileDialog(owner,
                                                   title,
                                                   currentDirectory,
                                                   defaultExtension,
                                                   filter);
        }
        /// <summary>
        /// Builds the same arguments as the open dialog and adds false as the final argument for
        /// the save dialog.
        /// </summary>
        protected string ShowSaveFileDialog()
        {
            String title = FileDialogText;

            bool isExistsDirectory = DocumentRequest.IsExistsDirectory;

            String currentDirectory = (isExistsDirectory) ? DocumentRequest.Directory : null;
            String defaultExtension = (HasExtension) ? DefaultExtension : null;
            String filter = (HasExtension) ? FileDialogFilter : null;

            Form owner = CgInformationManager.Global.Provider.MainForm;

            return CgDialogUtil.ShowSaveFileDialog(owner,
                                                   title,
                                                   currentDirectory,
                                                   defaultExtension,
                                                   filter,
                                                   false);
        }
        
        protected String GetMessage(String message)
        {
            return GetMessage(message, true);
        }
        /// <summary>
        /// Formats message with {0} replaced by the name and path; for example, Name "Report" and
        /// Path "a.doc" give "Report\r\na.doc" for multiline and "Report a.doc" otherwise.
        /// </summary>
        protected String GetMessage(String message, bool isMultiline)
        {
            String name = Name;
            String path = Path;

            String messagePath = path;

            if (!CgStringUtil.IsNE(name))
            {
                messagePath = name;

                if (!CgStringUtil.IsNE(path))
                {
                    String separator = isMultiline ? "\r\n" : " ";

                    messagePath = messagePath + separator + path;
                }
            }

            return String.Format(message, messagePath);
        }

        /// <summary>
        /// Any answer other than Yes marks the operation Canceled and returns false, so the caller
        /// can return early and Run skips the later stages.
        /// </summary>
        protected bool ShowConfirmation(String message)
        {
            DialogResult dialogResult = CgMsgBoxUtil.ShowConfirmation(message);

            if (dialogResult != DialogResult.Yes)
            {
                DocumentResult = EgDocumentResult.Canceled;

                return false;
            }

            return true;
        }
        /// <summary>
        /// Marks the operation Failed after showing the error, so the stages that follow do not
        /// run.
        /// </summary>
        protected void ShowError(String message)
        {
            CgMsgBoxUtil.ShowError(message);

            DocumentResult = EgDocumentResult.Failed;
        }

        protected int GetProgress(int value)
        {
            return GetProgress(0, 100, value);
        }
        protected int GetProgress(int section, int value)
        {
            return GetProgress(section, 100, value);
        }
        /// <summary>
        /// Converts a value in the range 0 to max within the given section into an overall
        /// percentage across ProgressSectionCount sections; the shorter overloads use section 0 and
        /// max 100.
        /// </summary>
        protected int GetProgress(int section, int max, int value)
        {
            int progressSectionCount = ProgressSectionCount;
            int progressSection = section;
            int progressResult = CgUnitUtil.ToPercentage(progressSectionCount, progressSection, max, value);

            return progressResult;
        }
        /// <summary>
        /// Only a background run has a progress form to show the message, so foreground calls do
        /// nothing.
        /// </summary>
        protected virtual void UpdateMessage(String message)
        {
            if (DocumentRequest.IsBackground)
            {
                Message = message;
            }
        }
        protected virtual void UpdateProgress(int value)
        {
            if (DocumentRequest.IsBackground)
            {
                Progress = value;
            }
        }

        /// <summary>
        /// Disposes the document only while it is still alive, and clears the reference in either
        /// case.
        /// </summary>
        protected void DisposeDocument()
        {
            if (CgInstanceUtil.IsAlived(_document))
            {
                _document.Dispose();
            }

            _document = null;
        }

        /// <summary>
        /// Starts from a Succeeded result so that the first Run stage runs.
        /// </summary>
        private void InitializeInstance()
        {
            _document = null;
            _documentRequest = null;

            _path = "";

            _extensions = new List<SgExtension>();

            _progressSectionCount = 1;
            _documentResult = EgDocumentResult.Succeeded;

            // Runs before RegistExtensions, so an override cannot use extensions that are not
            // registered yet.
            _headerOperator = CreateHeaderOperator();

            _useWaitCursor = false;

            RegistExtensions();
        }
        /// <summary>
        /// Puts the fields back to their starting values, except that Path becomes null and the
        /// header operator is disposed.
        /// </summary>
        private void TerminateInstance()
        {
            _document = null;
            _documentRequest = null;

            _path = null;

            _extensions.Clear();

            _progressSectionCount = 1;
            _documentResult = EgDocumentResult.Succeeded;

            DisposeHeaderOperator();

            _useWaitCursor = false;
        }
        private void DisposeHeaderOperator()
        {
            if (CgInstanceUtil.IsAlived(_headerOperator))
            {
                _headerOperator.Dispose();
            }

            _headerOperator = null;
        }
    }
}
