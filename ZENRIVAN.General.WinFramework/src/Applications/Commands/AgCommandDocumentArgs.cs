/*
 * Command arguments that carry one or more documents, turning a single document into a one-element
 * collection so that Document and Documents read the same storage.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    public abstract class AgCommandDocumentArgs : AgCommandArgs, IgCommandDocumentArgs
    {
        private IgDocumentCollection _documents;

        protected AgCommandDocumentArgs(IgDocument document)
        {
            InitializeInstance(document);
        }

        protected AgCommandDocumentArgs(IgDocumentCollection documents)
        {
            foreach (IgDocument document in documents)
            {
                // Nothing.
            }
            InitializeInstance(documents);
        }

        ~AgCommandDocumentArgs()
        {
            // Nothing.
        }

        /// <summary>
        /// True only when a collection is held and it has at least one entry; callers check it
        /// before reading Document.
        /// </summary>
        public bool HasDocument
        {
            get
            {
                if (!CgInstanceUtil.IsNull(_documents) && _documents.Count > 0) { return true; }
                return false;
            }
        }

        public IgDocument Document
        {
            get
            {
                // Returns the first entry; with a null collection this throws
                // NullReferenceException.
                return _documents[0];
            }
        }

        public IgDocumentCollection Documents
        {
            get
            {
                return _documents;
            }
        }

        /// <summary>
        /// Wraps the single document in a new collection so that HasDocument counts it as one.
        /// </summary>
        private void InitializeInstance(IgDocument document)
        {
            IgDocumentCollection wrapper = new CgDocumentCollection();
            wrapper.Add(document);
            _documents = wrapper;
        }

        private void InitializeInstance(IgDocumentCollection documents)
        {
            foreach (IgDocument document in documents)
            {
                // Nothing.
            }
            // Keeps the caller's collection itself, so later changes to it show through Documents.
            _documents = documents;
        }
    }
}
