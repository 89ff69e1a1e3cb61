/*
 * Registers itself with the global document manager and supplies the creator, loader and saver for
 * CnFolderViewDocument. Regist must run before the manager can create, load or save this document
 * type. All three capability flags report true. Each read of Creator, Loader or Saver builds a
 * fresh object rather than returning a shared one.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
    public class CnFolderViewDocumentBuilder : AgDocumentBuilder
    {
        /// <summary>
        /// Adds a new instance of this builder to the global document manager, which is the only
        /// way this builder becomes known to it.
        /// </summary>
        public static void Regist()
        {
            IgDocumentManager vpDocumentMgr = CgDocumentManager.Global;
            vpDocumentMgr.AddBuilder(new CnFolderViewDocumentBuilder());
        }

        private static readonly Type __TYPE = typeof(CnFolderViewDocument);

        public CnFolderViewDocumentBuilder()
            : base(__TYPE)
        {
            InitializeInstance();
        }

        ~CnFolderViewDocumentBuilder()
        {
        }

        public override Boolean CanCreate
        {
            get
            {
                return true;
            }
        }

        public override Boolean CanLoad
        {
            get
            {
                return true;
            }
        }

        public override Boolean CanSave
        {
            get
            {
                return true;
            }
        }

        public override IgDocumentCreator Creator
        {
            get
            {
                // A new creator is returned on every read, so callers should not expect to get the
                // same instance twice.
                return new CnFolderViewDocumentCreator();
            }
        }

        public override IgDocumentLoader Loader
        {
            get
            {
                return new CnFolderViewDocumentLoader();
            }
        }

        public override IgDocumentSaver Saver
        {
            get
            {
                return new CnFolderViewDocumentSaver();
            }
        }

        private void InitializeInstance()
        {
        }
    }
}
