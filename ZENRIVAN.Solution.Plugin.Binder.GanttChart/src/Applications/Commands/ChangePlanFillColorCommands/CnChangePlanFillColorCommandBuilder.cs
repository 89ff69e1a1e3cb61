/*
 * Gates the plan fill colour change command. The base constructor ties this builder to the
 * CnChangePlanFillColorCommand type. CanHandle accepts a request only if it comes from the WBS
 * body panel, names that same command type, and carries exactly one live Gantt chart document. The
 * checks run in that order, and the first one that fails returns false.
 */
using System;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangePlanFillColorCommands {
    // ===================================================
    // - Enumerations
    // ===================================================

    // ===================================================
    // - Structures
    // ===================================================

    // ===================================================
    // - Interfaces
    // ===================================================

    // ===================================================
    // - Attributes
    // ===================================================

    // ===================================================
    // - Classes
    // ===================================================
    /// <summary>
    /// クラス
    /// </summary>
    public class CnChangePlanFillColorCommandBuilder : AgCommandBuilder {
        /// <summary>
        /// This type is handed to the base constructor and becomes base.CommandType, which
        /// CanHandle compares against the requested command type.
        /// </summary>
        private static readonly Type __TYPE = typeof(CnChangePlanFillColorCommand);

        #region コンストラクタ／デストラクタ
        public CnChangePlanFillColorCommandBuilder()
            : base(__TYPE) {
        }

        ~CnChangePlanFillColorCommandBuilder() {
        }
        #endregion

        public override bool CanHandle(IgCommandRequest commandRequest) {
            IgCommandRequest cr = commandRequest;

            #region 依頼元チェック
            // The command reaches its Gantt chart through the requesting panel, so any other
            // requester is refused before the arguments are looked at.
            if ((cr.Executant is UIs.Gantts.WbsGrids.WbsPanels.InWbsBodyPanel) == false) {
                return false;
            }
            #endregion

            #region 依頼コマンドチェック
            if (cr.CommandType.Equals(base.CommandType) == false) {
                return false;
            }
            #endregion

            #region 依頼コマンド引数チェック
            IgCommandDocumentArgs commandArgs = cr.CommandArgs as IgCommandDocumentArgs;

            // A request whose arguments are missing, or are not document arguments, fails here,
            // because the as cast yields null.
            if (CgInstanceUtil.IsNull(commandArgs) == true) {
                return false;
            }

            if (commandArgs.HasDocument == false) {
                return false;
            }

            // A request with zero documents or with two or more documents is refused, so the loop
            // below runs exactly once.
            if (commandArgs.Documents.Count != 1) {
                return false;
            }

            foreach (IgDocument document in commandArgs.Documents) {
                InGanttChartDocument ganttChartDocument;

                // The as cast gives null for a document of any other type, and that result goes
                // straight into the IsAlived check.
                ganttChartDocument = document as InGanttChartDocument;

                if (CgInstanceUtil.IsAlived(ganttChartDocument) == false) {
                    return false;
                }
            }
            #endregion

            // Reached only when every check passed, meaning the request came from the body panel,
            // matched this command type and carried one Gantt chart document.
            return true;
        }
    }
}
