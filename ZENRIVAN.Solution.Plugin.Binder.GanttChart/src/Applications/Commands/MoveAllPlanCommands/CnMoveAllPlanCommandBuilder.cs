/*
 * Decides whether a move-all-plan command request can be handled. CanHandle accepts a request only
 * when its executant is a WBS body panel, its command type matches this builder's, and its
 * arguments carry exactly one document that is a live Gantt chart document; any failed check
 * returns false.
 */
using System;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MoveAllPlanCommands
{
	public class CnMoveAllPlanCommandBuilder : ZENRIVAN.General.WinFramework.Applications.Commands.AgCommandBuilder
	{
		#region 定数

		/// <summary>
		/// 対象タイプ
		/// </summary>
		private static readonly Type __TYPE = typeof( CnMoveAllPlanCommand );

		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// コンストラクタ
		/// <summary>
		public CnMoveAllPlanCommandBuilder() : base( __TYPE )
		{
		}

		/// <summary>
		/// デストラクタ
		/// <summary>
		~CnMoveAllPlanCommandBuilder()
		{
		}

		#endregion

		#region コマンド実行可能チェック

		/// <summary>
		/// コマンド実行可能チェック
		/// </summary>
		public override Boolean CanHandle( IgCommandRequest commandRequest )
		{
			IgCommandRequest localCommandRequest = commandRequest;

			// 実行者

			if(!(localCommandRequest.Executant is InWbsBodyPanel))
			{
				return false;
			}

			// コマンド種別

			if(!(localCommandRequest.CommandType.Equals( CommandType )))
			{
				return false;
			}

			// コマンド引数

			IgCommandDocumentArgs commandArgs = localCommandRequest.CommandArgs as IgCommandDocumentArgs;

			if(CgInstanceUtil.IsNull( commandArgs ))
			{
				return false;
			}

			if(!commandArgs.HasDocument)
			{
				return false;
			}

			// A request with zero or several documents is rejected, so the loop below checks just
			// one.
			if(commandArgs.Documents.Count != 1)
			{
				return false;
			}

			// ドキュメント

			foreach(IgDocument document in commandArgs.Documents)
			{
				InGanttChartDocument ganttChart = document as InGanttChartDocument;

				// The as cast yields null for any other document type, and that null is what gets
				// passed to IsAlived.
				if(!CgInstanceUtil.IsAlived( ganttChart ))
				{
					return false;
				}
			}

			return true;
		}

		#endregion
    }
}
