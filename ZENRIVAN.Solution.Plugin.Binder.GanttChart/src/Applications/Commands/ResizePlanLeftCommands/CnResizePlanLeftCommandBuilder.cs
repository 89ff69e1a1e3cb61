/*
 * Decides whether a command request can be built into a left-edge plan resize, handing
 * CnResizePlanLeftCommand's type to the base builder. CanHandle applies its checks in order and
 * returns false at the first one that fails. The request needs a gantt chart executant, a matching
 * command type, and mouse tool arguments with exactly one live gantt chart document. It also needs
 * a left-resize mouse tool whose press cell, pressed plan and release cell are alive, and whose
 * pressed plan is normal. Only when every check passes does it return true.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanLeftMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanLeftCommands
{
    public class CnResizePlanLeftCommandBuilder : AgCommandBuilder
    {
        public CnResizePlanLeftCommandBuilder()
              : base(__TYPE)
        {
        }

        ~CnResizePlanLeftCommandBuilder()
        {
        }

        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;
            if (!(request.Executant is InGanttChart))
            {
                return false;
            }

            // The request's command type must equal this builder's CommandType, and any other type
            // is refused here.
            if (!request.CommandType.Equals(this.CommandType))
            {
                return false;
            }

            IgCommandMouseToolArgs args = request.CommandArgs as IgCommandMouseToolArgs;
            if (CgInstanceUtil.IsNull(args))
            {

                return false;
            }

            if (!args.HasDocument)
            {
                return false;
            }

            // A request with no document is already refused above, and two or more documents are
            // refused here, so the loop below sees exactly one.
            if (args.Documents.Count != 1)
            {
                return false;
            }

            // Document가 무결하지 확인
            foreach (IgDocument tempDocument in args.Documents)
            {
                // The as cast turns a document of any other type into null before it reaches
                // IsAlived.
                InGanttChartDocument tempGanttChartDocument = tempDocument as InGanttChartDocument;

                if (!CgInstanceUtil.IsAlived(tempGanttChartDocument))
                {
                    return false;
                }
            }

            // 명령을 처리할 수 있는 마우스 도구인지 확인
            InResizePlanLeftMouseTool mouseTool = args.MouseTool as InResizePlanLeftMouseTool;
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

            // Only a normal plan passes, and a pressed plan that is not normal is refused.
            if (!mouseTool.DownPlan.IsNormal)
            {
                return false;
            }

            // Only the release cell is checked; unlike the press side, no plan at the release
            // point is required.
            if (!CgInstanceUtil.IsAlived(mouseTool.UpCell))
            {
                return false;
            }

            return true;
        }

        private static readonly Type __TYPE = typeof(CnResizePlanLeftCommand);
    }
}
