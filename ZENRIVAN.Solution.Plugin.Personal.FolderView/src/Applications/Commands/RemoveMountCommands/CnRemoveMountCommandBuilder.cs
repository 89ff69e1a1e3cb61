/*
 * Decides whether a remove-mount request can be served. The constructor ties the builder to
 * CnRemoveMountCommand through the base class. CanHandle accepts a request only when every check
 * passes, and returns false at the first one that fails.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RemoveMountCommands
{
    public class CnRemoveMountCommandBuilder : AgCommandBuilder
    {
        private static readonly Type __TYPE = typeof(CnRemoveMountCommand);

        public CnRemoveMountCommandBuilder() :
        base(__TYPE)
        {
        }
        ~CnRemoveMountCommandBuilder()
        {
        }

        /// <summary>
        /// The checks run in this order: the executant is a CnMountTreeView, the command type
        /// matches the builder's, the args are document args, at least one document exists, exactly
        /// one is given, and that one is a live folder view document. A request with two documents
        /// stops at the count check.
        /// </summary>
        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            // コマンド要求
            IgCommandRequest request = commandRequest;

            // 実行者
            if (!(request.Executant is CnMountTreeView))
            {
                return false;
            }

            // コマンド型
            if (!(request.CommandType.Equals(CommandType)))
            {
                return false;
            }

            // コマンド引数
            IgCommandDocumentArgs args = request.CommandArgs as IgCommandDocumentArgs;
            if (CgInstanceUtil.IsNull(args))
            {
                return false;
            }

            // ドキュメント
            if (!(args.HasDocument))
            {
                return false;
            }
            if (args.Documents.Count != 1)
            {
                return false;
            }
            foreach (IgDocument document in args.Documents)
            {
                InFolderViewDocument documentTp = document as InFolderViewDocument;
                if (!(CgInstanceUtil.IsAlived(documentTp)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
