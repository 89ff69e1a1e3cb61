/*
 * Decides whether a command request can be served by CnDisplayPlanCommand, the type handed to the
 * base builder. CanHandle returns false at the first failed check: the executant must be an
 * InWbsBodyPanel, the command type must equal CommandType, and the arguments must be
 * IgCommandDocumentArgs with exactly one document that is an InGanttChartDocument passing
 * CgInstanceUtil.IsAlived.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPlanCommands {
	/// <summary>
	/// PmDisplayPlanCommandBuilderクラスのクラス実装フィアルです
	/// </summary>
	public class CnDisplayPlanCommandBuilder : AgCommandBuilder {

		/// <summary>
		/// CnDisplayPlanCommand形を表すインスタンスの取得
		/// </summary>
		private static readonly System.Type __TYPE
				= typeof(CnDisplayPlanCommand);


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnDisplayPlanCommandBuilder()
				: base(__TYPE) {

		}


		/// <summary>
		/// インスタンス解放時のデストラクタ処理
		/// </summary>
		~CnDisplayPlanCommandBuilder() {
		}

		#region "OverrideMethod"

		/// <summary>
		/// 指定の実装形を取り扱えるかどうかを示す値の取得
		/// </summary>
		/// <param name="commandRequest">
		/// 実行が要求されるコマンド要求
		/// </param>
		/// <returns>
		/// 指定のコマンド要求を取り扱えるかどうかを示す値。
		/// true:取り扱える、false:取り扱えない
		/// </returns>
		public override bool CanHandle(IgCommandRequest commandRequest) {

			IgCommandRequest commandRequest_p = commandRequest;

			//実行主体はInWbsGridBodyPanelクラス形またはそのサブクラス形か
			object executant = commandRequest_p.Executant;
			// A null executant fails this `is` test as well.
			if (!(executant is InWbsBodyPanel)) {
				return false;
			}


			//形が異なれば取り扱わない
			if (!commandRequest_p.CommandType.Equals(CommandType)) {
				return false;
			}

			//ドキュメント引数情報でない場合は取り扱わない
			IgCommandDocumentArgs documentArgs = commandRequest_p.CommandArgs
					as IgCommandDocumentArgs;
			if (CgInstanceUtil.IsNull(documentArgs)) {
				return false;
			}
			// HasDocument is tested before Documents is read.
			if (!documentArgs.HasDocument) {
				return false;
			}
			//ドキュメント引数情報における全ドキュメント数が1つでない場合は
			//取り扱わない
			if (documentArgs.Documents.Count != 1) {
				// Two or more documents are refused here, so a request spanning several documents
				// is never taken.
				return false;
			}

			//ドキュメント引数情報における全ドキュメントが正常でない場合は
			//取り扱わない
			foreach (object obj in documentArgs.Documents) {
				// A document of another type becomes null through `as` before the IsAlived check.
				InGanttChartDocument document
					= obj as InGanttChartDocument;
				if (!CgInstanceUtil.IsAlived(document)) {
					return false;
				}
			}

			//ここまで来れば取り扱うことができる
			return true;
		}
		#endregion
	}
}
