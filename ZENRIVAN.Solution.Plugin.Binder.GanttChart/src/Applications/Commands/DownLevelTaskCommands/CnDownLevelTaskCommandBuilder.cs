/*
 * Decides whether a command request belongs to CnDownLevelTaskCommand, whose type the constructor
 * gives to the base builder. CanHandle applies the checks in a fixed order and returns false at
 * the first failure. The executant must be an InWbsBodyPanel and the command type must equal
 * CommandType. The arguments must be IgCommandDocumentArgs that have a document, exactly one of
 * them, and that one must be an InGanttChartDocument passing CgInstanceUtil.IsAlived.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DownLevelTaskCommands {
    /// <summary>
    /// PmDownLevelTaskCommandBuilderクラスのクラス実装ファイルです。
    /// </summary>
    public class CnDownLevelTaskCommandBuilder : AgCommandBuilder {

        /// <summary>
        /// CnDownLevelTaskCommand形を表すインスタンス
        /// </summary>
        private readonly static Type __TYPE = typeof(CnDownLevelTaskCommand);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CnDownLevelTaskCommandBuilder()
            : base(__TYPE) { }

        /// <summary>
        /// インスタンス解放時のデストラクタ処理
        /// </summary>
        ~CnDownLevelTaskCommandBuilder() { }

        #region "OverrideMethod"

        /// <summary>
        /// 指定の実装形を取り扱えるかどうかを示す値の取得
        /// </summary>
        /// <param name="commandRequest">
        /// 実行が要求されるコマンド要求
        /// </param>
        /// <returns>
        /// 指定のコマンド要求を取り扱えるかどうかを示す値 true:取り扱える, false:取り扱えない
        /// </returns>
        public override bool CanHandle(IgCommandRequest commandRequest) {

            IgCommandRequest commandRequest_p = commandRequest;

            // 実行主体はInWbsGridBodyPanelクラス形またはそのサブクラス形か
            object executant = commandRequest_p.Executant;
            // A null executant also fails this `is` test and is refused.
            if (!(executant is InWbsBodyPanel)) {
                return false;
            }

            // 形が異なれば取り扱わない
            if (!commandRequest_p.CommandType.Equals(CommandType)) {
                // Equality of types is required, so a request for any other command type is
                // refused here even when everything else fits.
                return false;
            }

            // ドキュメント引数情報でない場合は取り扱わない
            IgCommandDocumentArgs documentArgs = commandRequest_p.CommandArgs as IgCommandDocumentArgs;
            if (CgInstanceUtil.IsNull(documentArgs)) {
                return false;
            }
            if (!documentArgs.HasDocument) {
                return false;
            }
            // ドキュメント引数情報における全ドキュメント数が1つでない場合は取り扱わない
            if (documentArgs.Documents.Count != 1) {
                // For example, a count of 2 returns false here; a count of 1 leaves one document
                // for the loop.
                return false;
            }

            // ドキュメント引数情報における全ドキュメントが正常でない場合は取り扱わない
            foreach (object obj in documentArgs.Documents) {
                // `as` gives null for a non-gantt document, and IsAlived then judges that null.
                InGanttChartDocument document
                    = obj as InGanttChartDocument;
                if (!CgInstanceUtil.IsAlived(document)) {
                    return false;
                }
            }
            // ここまで来れば取り扱うことができる
            return true;
        }
        #endregion
    }
}
