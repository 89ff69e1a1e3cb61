/*
 * Decides whether a request can be served by CnMovePlanCommand, whose type it hands to the base
 * builder. CanHandle runs a chain of guards over the request, its mouse-tool arguments, its
 * documents and the move-plan mouse tool. It returns false at the first guard that fails, so each
 * later guard can rely on the earlier ones having passed.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.MovePlanMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using System;
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MovePlanCommands
{
    /// <summary>
    /// CnMovePlanCommand のビルダです。
    /// </summary>
    public class CnMovePlanCommandBuilder : AgCommandBuilder
    {
        /// <summary>
        /// 指定値で初期化します。
        /// </summary>
        public CnMovePlanCommandBuilder() : base(__TYPE)
        {
        }

        /// <summary>
        /// ファイナライズです。
        /// </summary>
        ~CnMovePlanCommandBuilder()
        {
        }

        /// <summary>
        /// コマンドが処理を実行できるかを判定します。
        /// </summary>
        /// <param name="commandRequest">コマンド要求です。</param>
        /// <returns>実行できる場合は true。そうでない場合は false。</returns>
        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            #region commandRequest
            IgCommandRequest request = commandRequest;
            if (!(request.Executant is InGanttChart))
            {
                return false;
            }
            if (!request.CommandType.Equals(base.CommandType))
            {
                return false;
            }
            #endregion

            #region commandArgs
            // A failed "as" cast gives null here, so arguments of another kind are rejected
            // instead of throwing.
            IgCommandMouseToolArgs args = request.CommandArgs as IgCommandMouseToolArgs;
            if (CgInstanceUtil.IsNull(args))
            {
                return false;
            }
            if (!args.HasDocument)
            {
                return false;
            }
            // Exactly one document is accepted; zero, two or more return false. The loop below
            // then only has to check that this one document is a live InGanttChartDocument.
            if (args.Documents.Count != 1)
            {
                return false;
            }
            foreach (IgDocument document in args.Documents)
            {
                InGanttChartDocument ganttChartDocument = document as InGanttChartDocument;
                if (!CgInstanceUtil.IsAlived(ganttChartDocument))
                {
                    return false;
                }
            }

            // The mouse tool must be a move-plan tool with a live down cell and down plan, and the
            // up cell where the drag ended must be live too.
            InMovePlanMouseTool movePlanMouseTool = args.MouseTool as InMovePlanMouseTool;
            if (CgInstanceUtil.IsNull(movePlanMouseTool))
            {
                return false;
            }
            if (!CgInstanceUtil.IsAlived(movePlanMouseTool.DownCell))
            {
                return false;
            }
            if (!CgInstanceUtil.IsAlived(movePlanMouseTool.DownPlan))
            {
                return false;
            }
            // Only a plan that is normal or a milestone passes; a plan that is neither is
            // rejected.
            if (!movePlanMouseTool.DownPlan.IsNormal && !movePlanMouseTool.DownPlan.IsMilestone)
            {
                return false;
            }
            if (!CgInstanceUtil.IsAlived(movePlanMouseTool.UpCell))
            {
                return false;
            }
            #endregion

            return true;
        }

        #region フィールド
        /// <summary>
        /// This field is static readonly, so it is initialized before the constructor passes it to
        /// the base builder.
        /// </summary>
        private static readonly Type __TYPE = typeof(CnMovePlanCommand);
        #endregion
				}
			}
