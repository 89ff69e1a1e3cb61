/*
 * Decides whether a command request can be handled by the paste-task command. A request passes
 * only if all of these hold: its executant is a WBS body panel, its command type equals this
 * builder's, and its arguments are document arguments holding exactly one live Gantt chart
 * document. The first check that fails returns false.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.PasteTaskCommands
{
    /** 
     * @brief <b>[コマンド構築]　タスク貼り付けコマンド構築</b>
     */
    public class CnPasteTaskCommandBuilder
        : AgCommandBuilder
    {
        /// <summary>
        /// The command type handed to the base builder is CnPasteTaskCommand.
        /// </summary>
        private static readonly Type __TYPE = typeof(CnPasteTaskCommand);

        public CnPasteTaskCommandBuilder()
            : base(__TYPE)
        {
        }

        ~CnPasteTaskCommandBuilder()
        {
        }

        /** 
         * @brief 処理可能かどうか
         * @param[in] commandRequest コマンド要求
         * @return 処理可能かどうか
         * @note
         * @attention
         */
        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            #region ポインタ取得
            IgCommandRequest request0 = commandRequest;
            #endregion

            // 実行者
            if (request0.Executant is InWbsBodyPanel == false)
            {
                return false;
            }

            // コマンド種別
            if (request0.CommandType.Equals(this.CommandType) == false)
            {
                return false;
            }

            // コマンド引数
            IgCommandDocumentArgs args0 = request0.CommandArgs as IgCommandDocumentArgs;
            // コマンド引数がない場合は処理可能ではない
            if (CgInstanceUtil.IsNull(args0) == true)
            {
                return false;
            }

            // ドキュメント確認
            // ドキュメントがない場合は処理可能ではない
            if (args0.HasDocument == false)
            {
                return false;
            }
            // ドキュメントが1つでない場合は処理可能ではない
            if (args0.Documents.Count != 1)
            {
                // This rejects two or more documents; a request with no document has already been
                // turned away by HasDocument.
                return false;
            }
            // ガントチャートドキュメント以外は処理可能ではない
            foreach (IgDocument document0 in args0.Documents)
            {
                // A document of any other type gives null from this as-cast.
                var doc0 = document0 as InGanttChartDocument;
                if (CgInstanceUtil.IsAlived(doc0) == false)
                {
                    return false;
                }
            }
            // Reached only when every check has passed.
            return true;
        }
    }
}
