/*
 * Registers itself with the global form manager and decides whether a CnFolderViewForm can be
 * built for a set of documents. CanHandle requires the requested form type to equal the one given
 * to the base builder. The collection must hold exactly one document, and that document must be a
 * live InFolderViewDocument, which is the same document check the drop-mount command builder
 * makes.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Forms
{
    public class CnFolderViewFormBuilder : AgFormBuilder
    {
        public static void Regist()
        {
            IgFormManager vpFormMgr = CgFormManager.Global;
            vpFormMgr.AddBuilder(new CnFolderViewFormBuilder());
        }

        private static readonly Type __TYPE = typeof(CnFolderViewForm);

        public CnFolderViewFormBuilder()
            : base(__TYPE)
        {
            InitializeInstance();
        }

        ~CnFolderViewFormBuilder()
        {
        }

        public override bool CanHandle(IgDocumentCollection documents, Type formType)
        {
            if (!formType.Equals(FormType))
            {
                return false;
            }
            // An empty collection fails here, and so does one with two or more documents.
            if (documents.Count != 1)
            {
                return false;
            }
            foreach (IgDocument vpDocument in documents)
            {
                // The as cast makes any non-folder-view document null before the liveness check.
                if (!CgInstanceUtil.IsAlived(vpDocument as InFolderViewDocument))
                {
                    return false;
                }
            }
            return true;
        }

        private void InitializeInstance()
        {
        }
    }
}
