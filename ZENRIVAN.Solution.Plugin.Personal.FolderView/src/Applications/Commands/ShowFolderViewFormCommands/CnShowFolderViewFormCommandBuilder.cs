/*
 * Builds CnShowFolderViewFormCommand for any request whose command type equals the one given to
 * the base builder; unlike the drop-mount builder, it checks neither the executant nor the
 * arguments.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.ShowFolderViewFormCommands
{
    public class CnShowFolderViewFormCommandBuilder : AgCommandBuilder
    {
        private static readonly Type __TYPE = typeof(CnShowFolderViewFormCommand);

        public CnShowFolderViewFormCommandBuilder()
            : base(__TYPE)
        {
        }

        ~CnShowFolderViewFormCommandBuilder()
        {
        }

        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            if (commandRequest.CommandType.Equals(CommandType))
            {
                return true;
            }
            return false;
        }
    }
}
