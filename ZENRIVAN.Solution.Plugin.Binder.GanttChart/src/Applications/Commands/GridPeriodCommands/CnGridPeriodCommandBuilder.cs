/*
 * Builds a grid-period command for a Gantt chart, but only when the request fits it. The base
 * builder is given the CnGridPeriodCommand type. CanHandle checks that the executant is an
 * InGanttChart and that the command type matches. It also checks that the arguments carry exactly
 * one document, which must be a live InGanttChartDocument.
 */
#pragma warning disable 1591

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.GridPeriodCommands
{
    using System;

    using ZENRIVAN.General.WinFramework.Applications.Commands;
    using ZENRIVAN.General.WinFramework.Applications.Documents;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;

    public class CnGridPeriodCommandBuilder : AgCommandBuilder
    {
        public CnGridPeriodCommandBuilder()
            : base(__TYPE)
        {
        }

        ~CnGridPeriodCommandBuilder()
        {
        }

        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            // The checks run from cheapest to most specific, and the first one that fails returns
            // false, so later steps can rely on the earlier ones; for example, Documents is only
            // read once HasDocument is true.
            IgCommandRequest req = commandRequest;
            if (!(req.Executant is InGanttChart))
            {
                return false;
            }
            if (!req.CommandType.Equals(base.CommandType))
            {
                return false;
            }

            IgCommandDocumentArgs cmdArgs = req.CommandArgs as IgCommandDocumentArgs;
            if (CgInstanceUtil.IsNull(cmdArgs))
            {
                return false;
            }
            if (!cmdArgs.HasDocument)
            {
                return false;
            }

            // Zero documents or two or more are both rejected, so the loop below inspects a single
            // document.
            if (cmdArgs.Documents.Count != 1)
            {
                return false;
            }

            foreach (IgDocument document in cmdArgs.Documents)
            {
                // The as-cast gives null for any other document type, and that null is what
                // IsAlived then receives.
                InGanttChartDocument grttChartDocument = document as InGanttChartDocument;
                if (!CgInstanceUtil.IsAlived(grttChartDocument))
                {
                    return false;
                }
            }

            return true;
        }

        private static readonly Type __TYPE = typeof(CnGridPeriodCommand);
    }
}
