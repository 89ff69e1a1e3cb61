/*
 * Decides whether the up-level task command can serve a request. The executant must be a WBS body
 * panel, and the command type must match the builder's CommandType. The arguments must carry
 * exactly one document, and that document must be a live InGanttChartDocument. The constructor
 * gives the CnUpLevelTaskCommand type to the base builder.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.UpLevelTaskCommands {
    /// <summary>
    ///  『上のタスクレベル』用のコマンドビルダ クラス
    ///
    /// 【スーパ クラス：ZENRIVAN.General.WinFramework.Applications.Commands.AgCommandBuilder】
    /// </summary>
    public class CnUpLevelTaskCommandBuilder : AgCommandBuilder {
        /// <summary>
        /// This is the command type passed to the base constructor.
        /// </summary>
        private static readonly Type __TYPE = typeof(CnUpLevelTaskCommand);

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public CnUpLevelTaskCommandBuilder() : base(__TYPE) {
        }

        /// <summary>
        ///  デストラクタ
        /// </summary>
        ~CnUpLevelTaskCommandBuilder() {
        }

        /// <summary>
        ///  渡された依頼情報を処理できるかどうかを判定する
        /// </summary>
        /// <param name="commandRequest">[I/-] コマンド依頼情報</param>
        /// <returns>[I/-] 処理できるかどうか</returns>
        public override bool CanHandle(IgCommandRequest commandRequest) {
            IgCommandRequest wkCommandRequest = commandRequest;

            // Checks the executant type first, so requests from any other control are refused
            // without looking at their arguments.
            if(!(wkCommandRequest.Executant is InWbsBodyPanel)) { return false; }

            if(!wkCommandRequest.CommandType.Equals(CommandType)) { return false; }

            // --- 追加条件 ---
            IgCommandDocumentArgs commandArgs = wkCommandRequest.CommandArgs as IgCommandDocumentArgs;
            // The as-cast gives null for argument types that carry no documents, and such requests
            // are refused here.
            if(CgInstanceUtil.IsNull(commandArgs)) { return false; }

            if(!commandArgs.HasDocument) { return false; }

            // Requests with no documents or with several are refused, so the loop below only ever
            // checks one document.
            if(commandArgs.Documents.Count != 1) { return false; }

            foreach(IgDocument document in commandArgs.Documents) {
                InGanttChartDocument ganttChartDocument = document as InGanttChartDocument;

                // That single document must be a gantt chart document and must be alive.
                if(!CgInstanceUtil.IsAlived(ganttChartDocument)) { return false; }
            }

            return true;
        }
    }
}
