/*
 * Decides whether a request can be served by the builder constructed with
 * typeof(CnResizeProgressCommand). CanHandle requires an InGanttChart executant, a matching
 * command type and exactly one live Gantt chart document, with the arguments given as
 * IgCommandMouseToolArgs. The mouse tool must also be an InResizeProgressMouseTool whose DownCell
 * and DownPlan are both live and whose plan reports IsNormal. The first check that fails returns
 * false.
 */
using System;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizeProgressMouseTools;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizeProgressCommands
{
	/// <summary>
	/// 進捗の再設定コマンドを生成するコマンドビルダーです。
	/// </summary>
	public class CnResizeProgressCommandBuilder : AgCommandBuilder
	{
		/// <summary>
		/// コマンドタイプを設定します。
		/// </summary>
		private static readonly Type __TYPE = typeof(CnResizeProgressCommand);


		//--------------------
		// construction
		//--------------------
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public CnResizeProgressCommandBuilder() : base(__TYPE)
		{
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CnResizeProgressCommandBuilder()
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

			if (!(request.Executant is InGanttChart))
			{
				return false;
			}

			if (!request.CommandType.Equals(base.CommandType))
			{
				return false;
			}

			// These arguments must also carry the mouse tool; arguments of any other type become
			// null after the as cast and are rejected.
			IgCommandMouseToolArgs commandArgs = request.CommandArgs as IgCommandMouseToolArgs;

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

			// With exactly one document, this loop checks only that document's type and liveness.
			foreach (IgDocument document in commandArgs.Documents)
			{
				InGanttChartDocument typedDocument = document as InGanttChartDocument;

				if (!CgInstanceUtil.IsAlived(typedDocument))
				{
					return false;
				}
			}

			// The tool checks run in this order so that DownPlan is known to be live before
			// IsNormal is read from it.
			InResizeProgressMouseTool mouseTool = commandArgs.MouseTool as InResizeProgressMouseTool;

			if (CgInstanceUtil.IsNull(mouseTool))
			{
				return false;
			}

			if (!CgInstanceUtil.IsAlived(mouseTool.DownCell))
			{
				return false;
			}

			if (!CgInstanceUtil.IsAlived(mouseTool.DownPlan))
			{
				return false;
			}

			// A plan whose IsNormal is false is refused, even when the cell and plan are both
			// live.
			if (!mouseTool.DownPlan.IsNormal)
			{
				return false;
			}

			return true;
		}
	}
}
