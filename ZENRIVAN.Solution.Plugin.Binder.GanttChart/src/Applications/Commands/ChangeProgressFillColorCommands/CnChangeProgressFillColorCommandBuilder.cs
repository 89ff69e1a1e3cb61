/*
 * Decides whether a command request can be served by the progress fill color command. CanHandle
 * accepts a request only when the executant is a WBS body panel, the command type matches, and the
 * args are document args holding exactly one live Gantt chart document. Any failed check returns
 * false at once.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressFillColorCommands
{
    public class CnChangeProgressFillColorCommandBuilder
        : AgCommandBuilder
    {
        #region Constants

        /// <summary>
        /// Passed to the base constructor, which appears to supply the CommandType that CanHandle
        /// compares against.
        /// </summary>
        private static readonly Type __TYPE = typeof(CnChangeProgressFillColorCommand);

        #endregion

        #region Constructors and Finalizer

        public CnChangeProgressFillColorCommandBuilder()
            : base(__TYPE)
        {
        }
        ~CnChangeProgressFillColorCommandBuilder()
        {
        }

        #endregion

        #region IgCommandBuilder メンバ

        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;
            if (!(request.Executant is UIs.Gantts.WbsGrids.WbsPanels.InWbsBodyPanel)) return false;
            if (!request.CommandType.Equals(CommandType)) return false;
            IgCommandDocumentArgs args = request.CommandArgs as IgCommandDocumentArgs;
            if (CgInstanceUtil.IsNull(args)) return false;
            if (!args.HasDocument) return false;
            if (args.Documents.Count != 1) return false;
            foreach (IgDocument tmp in args.Documents)
            {
                Applications.Documents.InGanttChartDocument document = tmp as Applications.Documents.InGanttChartDocument;
                // A document of another type fails the as cast and gives null, which IsAlived
                // rejects.
                if (!CgInstanceUtil.IsAlived(document)) return false;
            }
            return true;
        }

        #endregion
    }
}
