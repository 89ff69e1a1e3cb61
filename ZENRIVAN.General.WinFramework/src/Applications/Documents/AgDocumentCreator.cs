using ZENRIVAN.General.ComFramework.Files;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// Base for document creators: chooses the path, runs the operation and hands the new document
    /// back through Create.
    /// </summary>
    public abstract class AgDocumentCreator : AgDocumentOperator, IgDocumentCreator
    {
        protected AgDocumentCreator()
        {
            InitializeInstance();
        }

        ~AgDocumentCreator()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { TerminateInstance(); }
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// Runs the create steps in order and stops at the first failure; CreateFinal always runs.
        /// When the result is not a success the document is disposed before being returned through
        /// the out parameter.
        /// </summary>
        public EgDocumentResult Create(out IgDocument document, IgDocumentRequest documentRequest)
        {
            // Stored first because CreateBegin reads the request to decide whether to ask for a
            // path.
            DocumentRequest = documentRequest;
            if (IsSucceeded) { CreateBegin(); }
            if (IsSucceeded) { StartOperation(); }
            if (IsSucceeded) { CreateEnd(); }
            CreateFinal();
            if (!IsSucceeded) { DisposeDocument(); }
            document = Document;
            return DocumentResult;
        }

        protected virtual void CreateBegin()
        {
            // A path given with the request is used as it is; otherwise the user picks one, and
            // an invalid path or a rejecting validation handler marks the creation as canceled.
            if (DocumentRequest.HasPath)
            {
                Path = DocumentRequest.Path;
                return;
            }

            string path = ShowSaveFileDialog();
            if (!CgFileUtil.IsValidPath(path))
            {
                DocumentResult = EgDocumentResult.Canceled;
                return;
            }
            if (DocumentRequest.HasPathValidationHandler)
            {
                if (!DocumentRequest.PathValidationHandler(path))
                {
                    DocumentResult = EgDocumentResult.Canceled;
                    return;
                }
            }
            Path = path;
        }

        protected virtual void CreateEnd()
        {
            // The path doubles as the document key.
            Document.Key = Path;
            Document.Path = Path;
        }

        /// <summary>
        /// Hook that runs whether or not the creation succeeded.
        /// </summary>
        protected virtual void CreateFinal() { }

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
