/*
 * Template for loading a document: Load records the request, then runs LoadBegin, the inherited
 * StartOperation and LoadEnd in turn, each only while IsSucceeded still holds, and runs LoadFinal
 * in every case.
 */
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Threads;
using ZENRIVAN.General.WinFramework.Threads.Progresses;
using ZENRIVAN.General.WinFramework.Threads.Workers;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    public abstract class AgDocumentLoader : AgDocumentOperator, IgDocumentLoader
    {
        protected AgDocumentLoader()
        {
            InitializeInstance();
        }

        ~AgDocumentLoader()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { TerminateInstance(); }
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// Disposes the document when the run did not succeed, then hands out whatever Document
        /// holds and returns the recorded result, so callers should read the result before trusting
        /// the out value.
        /// </summary>
        public EgDocumentResult Load(out IgDocument document,IgDocumentRequest documentRequest)
        {
            DocumentRequest = documentRequest;
            if (IsSucceeded) { LoadBegin();}
            if (IsSucceeded) { StartOperation(); }
            if (IsSucceeded) { LoadEnd(); }
            LoadFinal();
            if (!IsSucceeded) { DisposeDocument(); }
            document = Document;
            return DocumentResult;
        }

        /// <summary>
        /// When the request has no existing file, asks the user for a path through the open-file
        /// dialog; an invalid path, or a rejection from the request's validation handler, sets
        /// Canceled and returns with Path left unset.
        /// </summary>
        protected virtual void LoadBegin()
        {
            if (!DocumentRequest.IsExistsFile)
            {
                string path = ShowOpenFileDialog();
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
            else
            {
                Path = DocumentRequest.Path;
            }
        }

        /// <summary>
        /// Uses the file path as both the document's key and its path.
        /// </summary>
        protected virtual void LoadEnd()
        {
            Document.Key = Path;
            Document.Path = Path;
        }

        /// <summary>
        /// Empty hook for subclasses; it runs even after a failed or canceled stage.
        /// </summary>
        protected virtual void LoadFinal() { }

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
