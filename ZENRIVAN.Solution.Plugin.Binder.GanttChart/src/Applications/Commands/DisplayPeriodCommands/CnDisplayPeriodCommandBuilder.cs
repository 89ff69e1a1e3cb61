/*
 * Decides whether a command request belongs to CnDisplayPeriodCommand, the type handed to the base
 * builder.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using System;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.DisplayPeriodCommands
{
    /// <summary>
    /// 画面の表示期間選択コマンドビルダークラスです。
    /// </summary>
    public class CnDisplayPeriodCommandBuilder : AgCommandBuilder
	{
		private static readonly Type __TYPE = typeof(CnDisplayPeriodCommand);

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		public CnDisplayPeriodCommandBuilder()
			: base(__TYPE)
		{
		}

		/// <summary>
		/// インスタンスを消滅します。
		/// </summary>
		~CnDisplayPeriodCommandBuilder()
		{
		}

		/// <summary>
		/// 指定した要求を処理できるかを判定します。
		/// </summary>
		/// <param name="commandRequest">the command request</param>
		/// <returns>判定結果</returns>
		public override bool CanHandle(IgCommandRequest commandRequest)
		{
			// The request is accepted only when every check passes: the executant is a gantt
			// chart, the command type matches this builder's, and the arguments are document
			// arguments that have a document. There must also be exactly one document, and it must
			// be a live InGanttChartDocument. The first failed check returns false.
			IgCommandRequest e = commandRequest;

			if ((e.Executant is InGanttChart) == false)
			{
				return false;
			}

			if (e.CommandType.Equals(base.CommandType) == false)
			{
				return false;
			}

			IgCommandDocumentArgs h = e.CommandArgs as IgCommandDocumentArgs;

			if (CgInstanceUtil.IsNull(h))
			{
				return false;
			}

			if (h.HasDocument == false)
			{
				return false;
			}

			if (h.Documents.Count != 1)
			{
				return false;
			}

			// Since the count is exactly one, this loop checks only that single document's type
			// and liveness.
			foreach (IgDocument i in h.Documents)
			{
				InGanttChartDocument j = i as InGanttChartDocument;

				if (CgInstanceUtil.IsAlived(j) == false)
				{
					return false;
				}
			}

			return true;
		}
	}
}
