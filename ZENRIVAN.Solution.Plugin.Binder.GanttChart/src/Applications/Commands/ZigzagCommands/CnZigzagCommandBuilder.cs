/*
 * Decides whether a command request may be turned into a CnZigzagCommand, whose type the builder
 * hands to its base. CanHandle accepts only when all of these hold: the executant is a gantt
 * chart, the command type matches, the arguments carry documents, there is exactly one document,
 * and that document is a live gantt chart document.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using FrameworkUtil = ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.General.WinFramework.Drawings;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ZigzagCommands
{
    /// <summary>
    ///  ZIGZAG COMMAND BUILDER CLASS: 간트차트 ZIGZAG COMMAND BUILDER을 구현한 CnZigzagCommandBuilder 클래스
    /// </summary>
    public class CnZigzagCommandBuilder : AgCommandBuilder
    {
        #region Static

        // TYPE: 형식
        private static readonly Type __TYPE = typeof(CnZigzagCommand);
        #endregion


        #region Constructor/Destructor

        // CREATE METHOD: 생성자
        public CnZigzagCommandBuilder() : base(__TYPE) { }
        // DESTROY METHOD: 소멸자
        ~CnZigzagCommandBuilder() { }
        #endregion


        #region Override AgCommandBuilder

        // CAN HANDLE METHOD: 해당 요청을 처리할 수 있는지 여부를 반환한다
        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;

            // EXECUTANT
            if (!(request.Executant is InGanttChart)) { return false; }

            // The requested type must equal this builder's CommandType; a request for any other
            // command is declined here.
            if (!request.CommandType.Equals(this.CommandType)) return false;

            // COMMAND ARGS
            IgCommandDocumentArgs commandArgs = request.CommandArgs as IgCommandDocumentArgs;
            // The as-cast yields null when the arguments are not document arguments, and that case
            // is declined.
            if (FrameworkUtil.CgInstanceUtil.IsNull(commandArgs)) return false;
            if (!commandArgs.HasDocument) return false;

            // NUMBER OF SELECTED DOCUMENTS
            if (commandArgs.Documents.Count != 1) return false;

            // DOCUMENTS
            foreach (IgDocument document in commandArgs.Documents)
            {
                // The as-cast gives null for a document that is not a gantt chart document, and
                // the liveness check must pass for the loop to continue.
                InGanttChartDocument plugin = document as InGanttChartDocument;

                if (!FrameworkUtil.CgInstanceUtil.IsAlived(plugin))
                    return false;
            }

            // Every check has passed at this point; because the count is exactly one, the loop ran
            // once.
            return true;
        }
        #endregion
    }
}
