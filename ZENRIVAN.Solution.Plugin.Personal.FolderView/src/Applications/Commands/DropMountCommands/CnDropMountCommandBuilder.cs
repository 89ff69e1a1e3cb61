/*
 * Decides whether a drag-and-drop mount request should be served by CnDropMountCommand. The base
 * builder is given that command type. CanHandle accepts a request only when it comes from a
 * CnMountTreeView, names that same command type, and carries document arguments holding exactly
 * one live InFolderViewDocument.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.DropMountCommands
{
    public class CnDropMountCommandBuilder : AgCommandBuilder
    {
        private static readonly Type __TYPE = typeof(CnDropMountCommand);

        public CnDropMountCommandBuilder()
            : base(__TYPE)
        {
        }

        ~CnDropMountCommandBuilder()
        {
        }

        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            if (!(commandRequest.Executant is CnMountTreeView))
            {
                return false;
            }
            if (!commandRequest.CommandType.Equals(CommandType))
            {
                return false;
            }
            // Arguments that are not document arguments become null here and are rejected below
            // instead of throwing.
            IgCommandDocumentArgs vpCommandDocumentArgs = commandRequest.CommandArgs as IgCommandDocumentArgs;
            if (CgInstanceUtil.IsNull(vpCommandDocumentArgs))
            {
                return false;
            }
            if (!vpCommandDocumentArgs.HasDocument)
            {
                return false;
            }
            // Zero documents or several documents are refused, so the loop below only ever checks
            // a single document.
            if (vpCommandDocumentArgs.Documents.Count != 1)
            {
                return false;
            }
            foreach (IgDocument vpDocument in vpCommandDocumentArgs.Documents)
            {
                // The as cast turns a document of any other type into null before the liveness
                // test, so only folder view documents can pass.
                if (!CgInstanceUtil.IsAlived(vpDocument as InFolderViewDocument))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
