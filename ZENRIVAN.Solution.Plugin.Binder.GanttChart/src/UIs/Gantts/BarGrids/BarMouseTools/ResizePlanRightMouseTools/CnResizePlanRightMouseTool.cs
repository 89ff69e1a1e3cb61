using System;
using System.Drawing;
using System.Windows.Forms;
using Common = ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Lines;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanRightCommands;

using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinGridControl.Panels;
using FrameworkUtil = ZENRIVAN.General.ComFramework.Utils;
using WinUtil = ZENRIVAN.General.WinFramework.Devices.Mouses;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanRightMouseTools
{
    // RESIZE PLAN RIGHT MOUSE TOOL CLASS: 간트차트 계획 간이 우측 날짜 조정 도구를 구현한 CnResizePlanRightMouseTool 클래스
    public class CnResizePlanRightMouseTool : AdBarGridMouseTool, InResizePlanRightMouseTool
    {
        #region Attribute
        // ATTRIBUTE: 속성
        private InBarBodyCell _downCell;
        /// <summary>
        /// The plan under the mouse-down stays the one resized, even if the drag crosses other
        /// rows.
        /// </summary>
        private InPlan _downPlan;
        private InBarBodyCell _upCell;
        #endregion


        #region Constructor/Destructor

        // CREATE METHOD: 생성자
        public CnResizePlanRightMouseTool()
        {
            this.InitializeInstance();
        }
        // DESTROY METHOD: 소멸자
        ~CnResizePlanRightMouseTool()
        {
            this.Dispose(false);
        }
        #endregion


        #region Dispose
        // DISPOSE METHOD: 인스턴스의 자원을 해제한다
        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { this.TerminateInstance(); }
            base.DisposeCore(disposing);
        }
        #endregion


        #region Property

        // PROPERTY: DOWN CELL
        public InBarBodyCell DownCell { get { return _downCell; } }
        // PROPERTY: DOWN PLAN
        public InPlan DownPlan { get { return _downPlan; } }
        // PROPERTY: UP CELL
        public InBarBodyCell UpCell { get { return _upCell; } }
        #endregion


        #region Override MouseToolBase

        // MOUSE-UNDRAGGING-BEGIN METHOD: 마우스 드래깅을 시작했지만 아직 이동하지 않았을 때 처리할 내용
        protected override void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest mouseRequest = mouseToolRequest;

            // BAR GRID MOUSE TOOL REQUEST
            IgGridPanel panel = null;
            MouseEventArgs args = null;
            InBarGridMouseToolArgs toolArgs = null;
            this.GetArgument(mouseRequest, ref panel, ref args, ref toolArgs);

            // EXECUTANT
            Control executant = mouseRequest.Executant;
            // The horizontal resize cursor appears as soon as a press is held, before any
            // movement.
            executant.Cursor = Cursors.SizeWE;
        }
        // MOUSE-DOWN-CORE METHOD: 마우스를 눌렀을 때 처리 기능
        protected override void MouseDownCore(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest mouseRequest = mouseToolRequest;

            // BAR GRID MOUSE TOOL REQUEST
            IgGridPanel panel = null;
            MouseEventArgs args = null;
            InBarGridMouseToolArgs toolArgs = null;
            this.GetArgument(mouseRequest, ref panel, ref args, ref toolArgs);

            // Only a left-button press records the cell and plan; for other buttons they keep
            // earlier values.
            if (CgMouseUtil.IsLeftButton(args.Button))
            {
                // 좌측 버튼
                _downCell = (InBarBodyCell)toolArgs.Cell;
                _downPlan = toolArgs.Plan;
            }
        }
        // MOUSE-DRAGGING-CORE METHOD: 마우스를 누른 채로 이동시킬 때 처리할 내용
        protected override void MouseDraggingCore(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest mouseRequest = mouseToolRequest;

            // BAR GRID MOUSE TOOL REQUEST
            IgGridPanel panel = null;
            MouseEventArgs args = null;
            InBarGridMouseToolArgs toolArgs = null;
            this.GetArgument(mouseRequest, ref panel, ref args, ref toolArgs);

            if (CgMouseUtil.IsLeftButton(args.Button))
            {
                // 좌측 버튼
                if (FrameworkUtil.CgInstanceUtil.IsAlived(toolArgs.Cell))
                {
                    // 현재 마우스가 시작일에 해당하는 칼럼보다 큰 경우에만 허용
                    int sIndex = this.DownPlan.StartDateCell.OwnerColumn.Index;
                    int eIndex = toolArgs.Cell.OwnerColumn.Index;

                    // The end can only be dragged onto the start date's column or later, which
                    // stops a plan ending before it starts.
                    if (eIndex >= sIndex)
                    {
                        // POINT
                        PointF point = (PointF)panel.ConvertPointToGrid(args.Location);

                        // RESIZE
                        this.DownPlan.Resize(2, point);

                        // REDRAW
                        panel.Redraw();
                    }
                }
            }
        }
        // MOUSE-UP-CORE METHOD: 마우스 버튼을 눌렀다가 뗐을 때 처리할 내용
        protected override void MouseUpCore(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest mouseRequest = mouseToolRequest;

            // BAR GRID MOUSE TOOL REQUEST
            IgGridPanel panel = null;
            MouseEventArgs args = null;
            InBarGridMouseToolArgs toolArgs = null;
            this.GetArgument(mouseRequest, ref panel, ref args, ref toolArgs);

            if (CgMouseUtil.IsLeftButton(args.Button))
            {
                if (FrameworkUtil.CgInstanceUtil.IsAlived(toolArgs.Cell))
                {
                    // UpCell is set only when the release lands on a live cell; otherwise no
                    // command runs and the plan keeps its dragged shape until redraw.
                    _upCell = (InBarBodyCell)toolArgs.Cell;

                    // 계획 간이 변경 우측 날짜 조정 명령
                    const string _KEY = "GANTT_CHART_COMMAND_KEY_RESIZE_PLAN_RIGHT";
                    this.ExecuteCommand(_KEY);
                }

                // REDRAW
                panel.Redraw();
            }
        }
        // EXECUTE-COMMAND-CORE METHOD: 전달된 키에 해당하는 명령을 실행한다
        protected override EgActions ExecuteCommandCore(string key)
        {
            EgActions result = EgActions.None;

            switch (key)
            {
                // 계획 간이 변경 우측 날짜 조정 명령
                case "GANTT_CHART_COMMAND_KEY_RESIZE_PLAN_RIGHT":
                    result = this.ExecuteResizePlanRightCommand();
                    break;

                default:
                    FrameworkUtil.CgDebugUtil.WriteUnhandledCase(this, "ExecuteCommandCore()", key);
                    break;
            }

            return result;
        }
        #endregion


        #region Initialize/Terminate

        // INITIALIZE METHOD: 인스턴스를 초기화한다
        private void InitializeInstance()
        {
            _downCell = null;
            _downPlan = null;
            _upCell = null;
        }
        // TERMINATE METHOD: 인스턴스를 종결한다
        private void TerminateInstance()
        {
            _downCell = null;
            _downPlan = null;
            _upCell = null;
        }
        #endregion


        #region Private Method

        // EXECUTE RESIZE PLAN RIGHT COMMAND METHOD: 계획 간이 변경 우측 날짜 조정 명령을 실행한다
        private EgActions ExecuteResizePlanRightCommand()
        {
            // The command is resolved by provider and type through the global command manager,
            // which is where undo and redo are handled.
            Type provider = typeof(CnGanttChartCommandProvider);
            Type commandType = typeof(CnResizePlanRightCommand);

            // The tool itself is passed in the arguments so the command can read DownPlan,
            // DownCell and UpCell.
            IgCommandMouseToolArgs commandArgs = new CgCommandMouseToolArgs(this.OwnerGanttChart.Document, this);
            IgCommandRequest request = new CgCommandRequest(this.OwnerGanttChart, provider, commandType, false, commandArgs);

            // 명령 관리자에게 명령을 실행하도록 한다
            EgCommandResult commandResult = CgCommandManager.Global.Execute(request);

            EgActions result = EgActions.None;
            // Only a Succeeded result asks the form to update its menus; every other result is
            // treated as no action.
            if (commandResult == EgCommandResult.Succeeded)
            {
                // 실제 작업이 이루어진 경우
                result = EgActions.UpdateStripItems;
            }

            return result;
        }
        #endregion
    }
}
