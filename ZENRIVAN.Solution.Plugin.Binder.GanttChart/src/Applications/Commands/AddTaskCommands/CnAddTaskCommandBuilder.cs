/*
 * Decides whether a request can be turned into a CnAddTaskCommand, the type passed to the base
 * builder. CanHandle runs its checks in order and returns false at the first one that fails. Each
 * later step can therefore rely on the earlier ones, and the command can use unchecked casts on
 * the executant, args and document.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddTaskCommands
{
    using System;
    using ZENRIVAN.General.WinFramework.Applications.Commands;
    using ZENRIVAN.General.WinFramework.Applications.Documents;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

    /// <summary>
    /// CnAddTaskコマンドビルダークラスです。
    /// </summary>
    public class CnAddTaskCommandBuilder : AgCommandBuilder
    {
        //## 定数
        private static readonly Type __TYPE = typeof(CnAddTaskCommand);

        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnAddTaskCommandBuilderクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築

        public CnAddTaskCommandBuilder()
            : base(__TYPE)
        {
        }

        /// <summary>
        /// CnAddTaskCommandBuilderオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnAddTaskCommandBuilderオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅

        ~CnAddTaskCommandBuilder()
        {
        }

        //## 機能
        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;
            // The command casts its executant to InWbsBodyPanel without checking, so this test
            // guards that cast.
            if (!(request.Executant is InWbsBodyPanel))
            {
                return false;
            }

            if (!request.CommandType.Equals(this.CommandType))
            {
                return false;
            }

            // `as` yields null for any other args type, and that null test has to come before
            // HasDocument and Documents are read.
            IgCommandDocumentArgs args = request.CommandArgs as IgCommandDocumentArgs;
            if (CgInstanceUtil.IsNull(args))
            {
                return false;
            }

            if (!args.HasDocument)
            {
                return false;
            }

            // Exactly one document is accepted; zero documents, or two or more, fail here.
            if (args.Documents.Count != 1)
            {
                return false;
            }

            // The loop runs once. A document of another type becomes null through `as` before
            // CgInstanceUtil.IsAlived tests it, and the command later casts this document to
            // InGanttChartDocument.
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
