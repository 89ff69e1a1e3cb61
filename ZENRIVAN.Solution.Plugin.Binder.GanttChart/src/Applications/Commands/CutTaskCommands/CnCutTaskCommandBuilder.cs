/*
 * Decides whether a request can be turned into a CnCutTaskCommand, the type given to the base
 * builder. CanHandle applies the same chain of checks as the add and insert builders. The
 * executant must be an InWbsBodyPanel, the command type must match, and the args must be document
 * args with exactly one InGanttChartDocument. The first failed check returns false.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.CutTaskCommands
{
    using System;
    using ZENRIVAN.General.WinFramework.Applications.Commands;
    using ZENRIVAN.General.WinFramework.Applications.Documents;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

    /// <summary>
    /// CnCutTaskコマンドビルダークラスです。
    /// </summary>
    public class CnCutTaskCommandBuilder : AgCommandBuilder
    {
        //## 定数
        private static readonly Type __TYPE = typeof(CnCutTaskCommand);

        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnCutTaskCommandBuilderクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築
        public CnCutTaskCommandBuilder()
            : base(__TYPE)
        {
        }

        /// <summary>
        /// CnCutTaskCommandBuilderオブジェクトを破棄します。
        /// </summary>
        //## 消滅
        ~CnCutTaskCommandBuilder()
        {
        }

        //## 機能
        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;
            // Rejects requests raised from any executant other than the WBS body panel.
            if (!(request.Executant is InWbsBodyPanel))
            {
                return false;
            }

            if (!request.CommandType.Equals(this.CommandType))
            {
                return false;
            }

            // `as` gives null for other args types; that test must precede HasDocument and
            // Documents, which would otherwise be read on null.
            IgCommandDocumentArgs args = request.CommandArgs as IgCommandDocumentArgs;
            if (CgInstanceUtil.IsNull(args))
            {
                return false;
            }

            if (!args.HasDocument)
            {
                return false;
            }

            // Only a single document passes: an empty list or several documents both return false.
            if (args.Documents.Count != 1)
            {
                return false;
            }

            // Runs once because of the count check. A non-gantt document turns into null through
            // `as` before CgInstanceUtil.IsAlived is asked about it.
            foreach (IgDocument document in args.Documents)
            {
                InGanttChartDocument ganttChartDocument = document as InGanttChartDocument;
                if (!CgInstanceUtil.IsAlived(ganttChartDocument))
                {
                    return false;
                }
            }

            return true;
        }

        //## プロパティ
        //## インターフェイスの実装
    }
}
