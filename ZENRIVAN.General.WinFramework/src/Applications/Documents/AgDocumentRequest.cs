/*
 * Holds the settings of a document request: the target document type, a directory, a path, an
 * optional path-validation handler, and overwrite and background flags. Every constructor passes
 * its arguments to InitializeInstance, which only stores them, so nothing is checked when the
 * request is built. Checks happen when a property is read. Directory and the existence checks
 * prefer an explicit directory that CgFileUtil accepts as a valid path, and otherwise work from
 * the directory of the path. Constructors that take a document type always set overwrite to false,
 * and those that take an overwrite flag leave the document type null.
 */
using System;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    public abstract class AgDocumentRequest : IgDocumentRequest
    {
        /// <summary>
        /// Null when the request was built through one of the overwrite-flag constructors, which
        /// never receive a type.
        /// </summary>
        private System.Type _documentType;

        private string _directory;
        private string _path;

        private PathValidationHandler _pathValidationHandler;

        private bool _isBackground;
        private bool _isOverwrite;

        /// <summary>
        /// In the constructor overloads, any argument not taken is stored as null, or as false for
        /// overwrite.
        /// </summary>
        protected AgDocumentRequest(Type documentType, bool isBackground)
        {
            InitializeInstance(documentType, null, null, null, false, isBackground);
        }
        protected AgDocumentRequest(Type documentType, PathValidationHandler handler, bool isBackground)
        {
            InitializeInstance(documentType, null, null, handler, false, isBackground);
        }
        protected AgDocumentRequest(Type documentType, string directory, bool isBackground)
        {
            InitializeInstance(documentType, directory, null, null, false, isBackground);
        }
        protected AgDocumentRequest(Type documentType, string directory, PathValidationHandler handler, bool isBackground)
        {
            InitializeInstance(documentType, directory, null, handler, false, isBackground);
        }
        protected AgDocumentRequest(Type documentType, string directory, string path, bool isBackground)
        {
            InitializeInstance(documentType, directory, path, null, false, isBackground);
        }
        protected AgDocumentRequest(Type documentType, string directory, string path, PathValidationHandler handler, bool isBackground)
        {
            InitializeInstance(documentType, directory, path, handler, false, isBackground);
        }
        protected AgDocumentRequest(bool isOverwrite, bool isBackground)
        {
            InitializeInstance(null, null, null, null, isOverwrite, isBackground);
        }
        protected AgDocumentRequest(string directory, bool isOverwrite, bool isBackground)
        {
            InitializeInstance(null, directory, null, null, isOverwrite, isBackground);
        }
        protected AgDocumentRequest(PathValidationHandler handler, bool isOverwrite, bool isBackground)
        {
            InitializeInstance(null, null, null, handler, isOverwrite, isBackground);
        }
        protected AgDocumentRequest(string directory, PathValidationHandler handler, bool isOverwrite, bool isBackground)
        {
            InitializeInstance(null, directory, null, handler, isOverwrite, isBackground);
        }
        ~AgDocumentRequest()
        {
        }
        public bool HasDocumentType
        {
            get
            {
                // The decision is left to CgTypeUtil.HasType with IgDocument as the required type,
                // so a stored type that fails that check reads as having no document type.
                return CgTypeUtil.HasType<IgDocument>(_documentType);
            }
        }
        public System.Type DocumentType
        {
            get
            {
                return _documentType;
            }
        }
        public bool HasDirectory
        {
            get
            {
                // An explicit directory wins. A request built with only a path still reports a
                // directory through the HasPath fallback below.
                if (CgFileUtil.IsValidPath(_directory) == true)
                {
                    return true;
                }

                if (HasPath == true)
                {
                    return true;
                }

                return false;
            }
        }
        public bool IsExistsDirectory
        {
            get
            {
                // When _directory is valid, only that directory is checked, even if _path points
                // somewhere else.
                if (CgFileUtil.IsValidPath(_directory) == true)
                {
                    return CgDirectoryUtil.IsExists(_directory);
                }

                if (HasPath == true)
                {
                    // With no valid explicit directory, the directory CgFileUtil extracts from
                    // _path is the one tested for existence.
                    string directory = CgFileUtil.GetDirectory(_path);

                    return CgDirectoryUtil.IsExists(directory);
                }

                return false;
            }
        }
        public string Directory
        {
            get
            {
                // Same preference as HasDirectory and IsExistsDirectory, so all three agree on
                // which directory is meant.
                if (CgFileUtil.IsValidPath(_directory) == true)
                {
                    return _directory;
                }

                // Reached whenever _directory is not valid, even if _path is not valid either.
                // What comes back then depends entirely on CgFileUtil.GetDirectory.
                return CgFileUtil.GetDirectory(_path);
            }
        }
        public bool HasPath
        {
            get
            {
                return CgFileUtil.IsValidPath(_path);
            }
        }
        public bool IsExistsFile
        {
            get
            {
                // HasPath is checked first, so an invalid path yields false without being passed
                // to CgFileUtil.IsExists.
                return (HasPath == true) ? CgFileUtil.IsExists(_path) : false;
            }
        }
        public string Path
        {
            get
            {
                // Returns the raw stored value with no validity check, unlike Directory, which has
                // a fallback.
                return _path;
            }
        }
        public bool HasPathValidationHandler
        {
            get
            {
                // True when any handler was supplied. The handler is only exposed here and is
                // never invoked by this class.
                return CgInstanceUtil.IsNull(_pathValidationHandler) == false;
            }
        }
        public PathValidationHandler PathValidationHandler
        {
            get
            {
                return _pathValidationHandler;
            }
        }
        public bool IsOverwrite
        {
            get
            {
                return _isOverwrite;
            }
        }
        public bool IsBackground
        {
            get
            {
                return _isBackground;
            }
        }
        /// <summary>
        /// Stores the values as given, with no validation, so an invalid directory or path surfaces
        /// only through the Has and IsExists properties.
        /// </summary>
        private void InitializeInstance(Type documentType, string directory, string path, PathValidationHandler handler, bool isOverwrite, bool isBackground)
        {
            _documentType = documentType;

            _directory = directory;
            _path = path;

            _pathValidationHandler = handler;

            _isOverwrite = isOverwrite;
            _isBackground = isBackground;
        }
    }
}
