/*
 * Decides whether a mouse event on the bar grid should go to CnResizeProgressMouseTool. CanHandle
 * filters in order and returns false at the first failure. The executant must be a live
 * InBarBodyPanel, the mouse args present, and the tool args of the bar grid type. The cell must be
 * a live InBarBodyCell, progress mode must be on, and the plan must be live and IsNormal. Only
 * then is the pointer hit-tested against the plan's progress, and only handle number 0 is
 * accepted.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizeProgressMouseTools
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZENRIVAN.General.WinFramework.Tools.MouseTools;
    using ZENRIVAN.General.WinFramework.Drawings.Shapes;
    using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
    using ZENRIVAN.General.ComFramework.Utils;
    using ZENRIVAN.General.WinGridControl.Panels;
    using ZENRIVAN.General.WinGridControl.Cells;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
    using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

    public class CnResizeProgressMouseToolBuilder : AgMouseToolBuilder
    {
        //## 定数
        private static readonly Type __TYPE = typeof(CnResizeProgressMouseTool);

        public CnResizeProgressMouseToolBuilder()
            : base(__TYPE)
        {
            this.InitializeInstance();
        }

        //## コンストラクタ／デストラクタ

        ~CnResizeProgressMouseToolBuilder()
        {
        }

        private void InitializeInstance()
        {
        }

        //## 機能
        public override bool CanHandle(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            MouseEventArgs args = request.MouseArgs;
            IgMouseToolArgs toolArgs = request.MouseToolArgs;

            // `as` yields null for any other executant type; the panel is needed later for the
            // point conversion.
            InBarBodyPanel panel = request.Executant as InBarBodyPanel;
            if (!CgInstanceUtil.IsAlived(panel))
            {
                return false;
            }

            // The mouse args supply the location for the hit test, so a request without them is
            // rejected early.
            if (CgInstanceUtil.IsNull(args))
            {
                return false;
            }

            InBarGridMouseToolArgs barGridArgs = toolArgs as InBarGridMouseToolArgs;
            if (CgInstanceUtil.IsNull(barGridArgs))
            {
                return false;
            }

            InBarBodyCell cell = barGridArgs.Cell as InBarBodyCell;
            if (!CgInstanceUtil.IsAlived(cell))
            {
                return false;
            }

            // Outside progress mode the request is left to other mouse tools.
            if (!barGridArgs.IsProgressMode)
            {
                return false;
            }

            InPlan plan = barGridArgs.Plan;
            if (!CgInstanceUtil.IsAlived(plan))
            {
                return false;
            }

            // Plans that are not IsNormal are rejected even when live.
            if (!plan.IsNormal)
            {
                return false;
            }

            // The event location goes through the panel's ConvertPointToGrid before GetHandleNo
            // sees it, so the hit test works in grid coordinates.
            Point mousePoint = panel.ConvertPointToGrid(args.Location);
            int handleNo = plan.Progress.GetHandleNo(mousePoint);
            // Any handle number other than 0 returns false. This check comes last because it needs
            // the panel, mouse args and plan that the earlier steps proved present.
            if (handleNo == 0)
            {
                return true;
            }

            return false;
        }
    }
}
