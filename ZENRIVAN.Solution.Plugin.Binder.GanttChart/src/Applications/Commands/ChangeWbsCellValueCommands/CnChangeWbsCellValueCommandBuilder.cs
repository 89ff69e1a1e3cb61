/*
 * Decides whether a command request can be built into a CnChangeWbsCellValueCommand. CanHandle
 * accepts a request only when its executant is an InGanttChart, its command type equals this
 * builder's CommandType, and its arguments carry exactly one live InGanttChartDocument plus
 * cell-change event data. The command type itself is fixed by handing the command's Type to the
 * base constructor.
 */
using System;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;


using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Commands;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeWbsCellValueCommands
{
    public class CnChangeWbsCellValueCommandBuilder : AgCommandBuilder
    {
        /// <summary>
        /// Passed to the base constructor; CanHandle compares each request's CommandType against
        /// the builder's CommandType.
        /// </summary>
        private static readonly Type __TYPE = typeof(CnChangeWbsCellValueCommand);

        public CnChangeWbsCellValueCommandBuilder() : base(__TYPE)
        {
        }

        ~CnChangeWbsCellValueCommandBuilder()
        {
        }

        public override Boolean CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;

            if (!(request.Executant is InGanttChart))
            {
                return false;
            }

            if (!request.CommandType.Equals(CommandType))
            {
                return false;
            }

            // A request whose arguments are another type casts to null here and is rejected by the
            // next check.
            InCommandChangeWbsCellValueArgs args = request.CommandArgs as InCommandChangeWbsCellValueArgs;

            if (CgInstanceUtil.IsNull(args))
            {
                return false;
            }

            if (!args.HasDocument)
            {
                return false;
            }
            
            // Exactly one document is required; zero or several make the request unhandled, so the
            // loop below only ever inspects that single document.
            if (args.Documents.Count != 1)
            {
                return false;
            }

            foreach (IgDocument iDocument in args.Documents)
            {
                InGanttChartDocument inGanttChartDocument = iDocument as InGanttChartDocument; 

                // A document that is not an InGanttChartDocument gives null from the cast, and any
                // document failing IsAlived rejects the request.
                if (CgInstanceUtil.IsAlived(inGanttChartDocument))
                {
                    continue;
                }

                return false;
            }

            if (CgInstanceUtil.IsNull(args.CellValueChangedEventArgs))
            {
                return false;
            }

            return true;
        }
    }
}
