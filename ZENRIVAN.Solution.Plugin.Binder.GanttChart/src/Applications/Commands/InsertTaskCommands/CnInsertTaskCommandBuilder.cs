/*
 * Decides whether a request can be turned into a CnInsertTaskCommand, the type handed to the base
 * builder. CanHandle checks, in order, the executant type, the command type, the args type and the
 * document count, then the one document. It returns false at the first failure, so later checks
 * can read members the earlier ones proved present.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.InsertTaskCommands
{
    using System;
    using ZENRIVAN.General.WinFramework.Applications.Commands;
    using ZENRIVAN.General.WinFramework.Applications.Documents;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

    /// <summary>
    /// CnInsertTaskコマンドビルダークラスです。
    /// </summary>
    public class CnInsertTaskCommandBuilder : AgCommandBuilder
    {
        //## 定数
        private static readonly Type __TYPE = typeof(CnInsertTaskCommand);

        //## コンストラクタ／デストラクタ

        /// <summary>
        /// CnInsertTaskCommandBuilderクラスの新しいインスタンスを初期化します。
        /// </summary>
        //## 構築
        public CnInsertTaskCommandBuilder()
            : base(__TYPE)
        {
        }

        /// <summary>
        /// CnInsertTaskCommandBuilderオブジェクトを破棄します。
        /// </summary>
        /// <remarks>
        /// このデストラクタは、削除されるオブジェクトの参照を保持する未参照のオブジェクトが消去される前に呼び出されます。
        /// Disposeメソッドが呼出されたCnInsertTaskCommandBuilderオブジェクトのFinalizeメソッドを呼出す必要はありません。
        /// </remarks>
        //## 消滅
        ~CnInsertTaskCommandBuilder()
        {
        }

        //## 機能
        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;
            // Only requests whose executant is the WBS body panel are accepted.
            if (!(request.Executant is InWbsBodyPanel))
            {
                return false;
            }

            // The request's command type must equal the type this builder was built with.
            if (!request.CommandType.Equals(this.CommandType))
            {
                return false;
            }

            IgCommandDocumentArgs args = request.CommandArgs as IgCommandDocumentArgs;
            // `as` yields null for other args types; the null test must come first because the
            // next checks read members of args.
            if (CgInstanceUtil.IsNull(args))
            {
                return false;
            }

            if (!args.HasDocument)
            {
                return false;
            }

            // Exactly one document is required; zero or more than one fails.
            if (args.Documents.Count != 1)
            {
                return false;
            }

            // One pass, given the count check. A document of another type becomes null through
            // `as` and is then tested by CgInstanceUtil.IsAlived.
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
