/*
 * Decides whether a command request can be served by the builder constructed with
 * typeof(CnChangePlanLineColorCommand). CanHandle accepts a request only when its executant is a
 * WBS body panel, its command type equals the builder's type, and its arguments carry exactly one
 * live Gantt chart document. Every other request gets false at the first check that fails.
 */
using System;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangePlanLineColorCommands
{
	/// <summary>
	/// 計画（バー）の枠線色の変更コマンドを生成するコマンドビルダーです。
	/// </summary>
	public class CnChangePlanLineColorCommandBuilder : AgCommandBuilder
	{
		/// <summary>
		/// コマンドタイプを設定します。
		/// </summary>
		private static readonly Type __TYPE = typeof(CnChangePlanLineColorCommand);


		//--------------------
		// construction
		//--------------------
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public CnChangePlanLineColorCommandBuilder() : base(__TYPE)
		{
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CnChangePlanLineColorCommandBuilder()
		{
		}


		//--------------------
		// object method
		//--------------------
		/// <summary>
		/// 指定されたコマンド実行要求を処理できるかどうかを調べます。
		/// </summary>
		/// <param name="commandRequest">コマンド実行要求。</param>
		/// <returns>
		/// 制御ユニットまたは型検査されたコマンドインスタンスを返します。
		/// </returns>
		public override bool CanHandle(IgCommandRequest commandRequest)
		{
			IgCommandRequest request = commandRequest; //型チェック処理でrequestを
													   //書き換えないので仕様を収める

			if (!(request.Executant is InWbsBodyPanel))
			{
				return false;
			}

			if (!request.CommandType.Equals(base.CommandType))
			{
				return false;
			}

			// The as cast yields null for arguments of any other type, and the next check rejects
			// that null.
			IgCommandDocumentArgs commandArgs = request.CommandArgs as IgCommandDocumentArgs;

			if (CgInstanceUtil.IsNull(commandArgs))
			{
				return false;
			}

			if (!commandArgs.HasDocument)
			{
				return false;
			}

			if (commandArgs.Documents.Count != 1)
			{
				return false;
			}

			// Because the count is fixed at one, this loop checks a single document; a document of
			// another type becomes null after the as cast and is rejected.
			foreach (IgDocument document in commandArgs.Documents)
			{
				InGanttChartDocument typedDocument = document as InGanttChartDocument;

				if (!CgInstanceUtil.IsAlived(typedDocument))
				{
					return false;
				}
			}

			return true;
		}
	}
}
