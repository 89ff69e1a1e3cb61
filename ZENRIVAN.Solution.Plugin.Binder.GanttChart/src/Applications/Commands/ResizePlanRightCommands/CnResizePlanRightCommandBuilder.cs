/*
 * Decides whether a command request can be served by the resize-plan-right command. CanHandle
 * checks that the executant is the Gantt chart, the command type matches, and the args are
 * mouse-tool args holding exactly one live Gantt chart document. It then requires a resize-right
 * mouse tool that has a live press cell, a live plan in its normal state, and a live release cell.
 * The first failed check returns false.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanRightMouseTools;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanRightCommands
{
    public class CnResizePlanRightCommandBuilder
        : AgCommandBuilder
    {
        #region Constants

        private static readonly Type __TYPE = typeof(CnResizePlanRightCommand);

        #endregion

        #region Constructors and Finalizer

        public CnResizePlanRightCommandBuilder()
            : base(__TYPE)
        {
        }
        ~CnResizePlanRightCommandBuilder()
        {
        }

        #endregion

        #region IgCommandBuilder メンバ

        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;
            // Unlike the progress fill color builder, this one expects the whole Gantt chart as
            // executant, not the WBS body panel.
            if (!(request.Executant is UIs.Gantts.InGanttChart)) return false;
            if (!request.CommandType.Equals(CommandType)) return false;
            // The as cast yields null for args that are not mouse-tool args, so the null check
            // below rejects them instead of throwing.
            IgCommandMouseToolArgs args = request.CommandArgs as IgCommandMouseToolArgs;
            if (CgInstanceUtil.IsNull(args)) return false;
            if (!args.HasDocument) return false;
            if (args.Documents.Count != 1) return false;
            foreach (IgDocument tmp in args.Documents)
            {
                Applications.Documents.InGanttChartDocument document = tmp as Applications.Documents.InGanttChartDocument;
                if (!CgInstanceUtil.IsAlived(document)) return false;
            }
            // Any other kind of mouse tool gives null here and is rejected.
            InResizePlanRightMouseTool tool = args.MouseTool as InResizePlanRightMouseTool;
            if (CgInstanceUtil.IsNull(tool)) return false;
            if (!CgInstanceUtil.IsAlived(tool.DownCell)) return false;
            if (!CgInstanceUtil.IsAlived(tool.DownPlan)) return false;
            // A plan that is present but not in its normal state is refused even though all the
            // cells are live.
            if (!tool.DownPlan.IsNormal) return false;
            if (!CgInstanceUtil.IsAlived(tool.UpCell)) return false;
            return true;
        }

        #endregion
    }
}
