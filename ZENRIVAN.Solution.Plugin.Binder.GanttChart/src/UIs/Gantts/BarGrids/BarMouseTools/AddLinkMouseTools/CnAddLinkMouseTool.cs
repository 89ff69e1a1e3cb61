/*
 * Lets the user draw a link between two plans on the bar body panel with the left mouse button.
 * Pressing records the cell and plan under the pointer and puts a zero-length line shape on the
 * panel. Dragging moves the line's end and redraws. Releasing over a live plan that is not a group
 * records the cell and plan there and runs the add-link command through the global command
 * manager; the tool itself goes into the command arguments, and its DownCell, DownPlan, UpCell and
 * UpPlan properties expose the recorded values. The preview line is removed on every left release.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.AddLinkMouseTools
{
    public class CnAddLinkMouseTool : AdBarGridMouseTool,
        InAddLinkMouseTool
    {
        // Constructor, Destructor
        #region CnAddLinkMouseTool()
        
        /// <summary>
        /// Constructor
        /// </summary>
        public CnAddLinkMouseTool()
            : base()
        {
            InitializeInstance();
        }
        
        /// <summary>
        /// Destructor
        /// </summary>
        ~CnAddLinkMouseTool()
        {
            // The destructor passes false, so the cell and plan fields are not cleared on this
            // path.
            Dispose(false);
        }
        
        #endregion
        
        // Method Overriding
        #region DisposeCore(disposing)

        protected override void DisposeCore(bool disposing)
        {
            // Dispose 작업
            if (disposing)
            {
                // Only an explicit dispose with disposing true clears the recorded cells and plans
                // before the base cleanup runs.
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion
        
        // Member Variable
        #region _downCell
        
        private ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells.InBarBodyCell _downCell;
        
        /// <summary>
        /// Down Cell
        /// </summary>
        public ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells.InBarBodyCell DownCell
        {
            get
            {
                return _downCell;
            }
        }
        
        #endregion
        #region _downPlan
        
        /// <summary>
        /// Set on each left press from the plan under the pointer, and read back through DownPlan.
        /// </summary>
        private ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InPlan _downPlan;
        
        /// <summary>
        /// Down Plan
        /// </summary>
        public ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InPlan DownPlan
        {
            get
            {
                return _downPlan;
            }
        }

        #endregion
        #region _upCell

        /// <summary>
        /// Set only when a release lands inside a non-group plan; after a release that does not, it
        /// keeps the value from an earlier gesture, or null.
        /// </summary>
        private ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells.InBarBodyCell _upCell;

        /// <summary>
        /// Up Cell
        /// </summary>
        public ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells.InBarBodyCell UpCell
        {
            get
            {
                return _upCell;
            }
        }

        #endregion
        #region _upPlan

        private ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InPlan _upPlan;

        /// <summary>
        /// Up Plan
        /// </summary>
        public ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes.InPlan UpPlan
        {
            get
            {
                return _upPlan;
            }
        }

        #endregion

        // Member Method - 상속
        #region MouseUndraggingBegin(mouseToolRequest)
        
        protected override void MouseUndraggingBegin(
            ZENRIVAN.General.WinFramework.Tools.MouseTools.IgMouseToolRequest mouseToolRequest)
        {
            ZENRIVAN.General.WinFramework.Tools.MouseTools.IgMouseToolRequest argMouseToolRequest = mouseToolRequest;
            ZENRIVAN.General.WinGridControl.Panels.IgGridPanel argPanel = null;
            System.Windows.Forms.MouseEventArgs argMouseEventArgs = null;
            InBarGridMouseToolArgs argArgs = null;

            // The arguments are unpacked as in the press, drag and release handlers; here only the
            // request's executant is used, to show a hand cursor.
            GetArgument(argMouseToolRequest, ref argPanel, ref argMouseEventArgs, ref argArgs);

            // Cursor 지정
            argMouseToolRequest.Executant.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        #endregion
        #region MouseDownCore(mouseToolRequest)
        
        protected override void MouseDownCore(
            ZENRIVAN.General.WinFramework.Tools.MouseTools.IgMouseToolRequest mouseToolRequest)
        {
            ZENRIVAN.General.WinFramework.Tools.MouseTools.IgMouseToolRequest argMouseToolRequest = mouseToolRequest;
            ZENRIVAN.General.WinGridControl.Panels.IgGridPanel argPanel = null;
            System.Windows.Forms.MouseEventArgs argMouseEventArgs = null;
            InBarGridMouseToolArgs argArgs = null;

            GetArgument(argMouseToolRequest, ref argPanel, ref argMouseEventArgs, ref argArgs);

            // Only the left button starts a link; other buttons change neither the recorded fields
            // nor the panel's shape.
            if (ZENRIVAN.General.WinFramework.Devices.Mouses.CgMouseUtil.IsLeftButton(argMouseEventArgs.Button))
            {
                // The cast throws InvalidCastException if the cell under the pointer is not an
                // InBarBodyCell.
                _downCell = (ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells.InBarBodyCell)(argArgs.Cell);
                _downPlan = argArgs.Plan;

                // Line 생성
                ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts.IcNewPlanColorSection newPlanColorSection = ZENRIVAN.Solution.Common.Framework.Configurations.CcConfigurationUtil.GanttChart.NewPlanColorSection;
                ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels.InBarBodyPanel panel = (ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels.InBarBodyPanel)(argPanel);
                ZENRIVAN.General.WinFramework.Drawings.Shapes.Lines.IgLine newLine = new ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.AddLinkMouseTools.CnLine();
                // The point is converted to grid coordinates, and start and end are the same
                // point, so the line has zero length until the first drag moves its end.
                System.Drawing.PointF downPoint = (System.Drawing.PointF)(argPanel.ConvertPointToGrid(argMouseEventArgs.Location));
                newLine.Start = downPoint;
                newLine.End = downPoint;
                newLine.LineColor = newPlanColorSection.LinkLineColor;
                // Setting the shape on the panel is what makes the drag and release handlers able
                // to find this line again.
                panel.Shape = newLine;
            }
        }
        
        #endregion
        #region MouseDraggingCore(mouseToolRequest)

        protected override void MouseDraggingCore(
            ZENRIVAN.General.WinFramework.Tools.MouseTools.IgMouseToolRequest mouseToolRequest)
        {
            ZENRIVAN.General.WinFramework.Tools.MouseTools.IgMouseToolRequest argMouseToolRequest = mouseToolRequest;
            ZENRIVAN.General.WinGridControl.Panels.IgGridPanel argPanel = null;
            System.Windows.Forms.MouseEventArgs argMouseEventArgs = null;
            InBarGridMouseToolArgs argArgs = null;

            GetArgument(argMouseToolRequest, ref argPanel, ref argMouseEventArgs, ref argArgs);

            if (ZENRIVAN.General.WinFramework.Devices.Mouses.CgMouseUtil.IsLeftButton(argMouseEventArgs.Button))
            {
                ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels.InBarBodyPanel panel = (ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels.InBarBodyPanel)(argPanel);

                // The drag handler casts panel.Shape to IgLine and sets its end, which relies on
                // the press having placed the line; only the end moves, so the start stays at the
                // press point.
                System.Drawing.Point currentPoint = (System.Drawing.Point)(argPanel.ConvertPointToGrid(argMouseEventArgs.Location));
                ((ZENRIVAN.General.WinFramework.Drawings.Shapes.Lines.IgLine)(panel.Shape)).End = currentPoint;
                // Redrawing after each move shows the line following the pointer.
                argPanel.Redraw();
            }
        }

        #endregion
        #region MouseUpCore(mouseToolRequest)

        protected override void MouseUpCore(
            ZENRIVAN.General.WinFramework.Tools.MouseTools.IgMouseToolRequest mouseToolRequest)
        {
            ZENRIVAN.General.WinFramework.Tools.MouseTools.IgMouseToolRequest argMouseToolRequest = mouseToolRequest;
            ZENRIVAN.General.WinGridControl.Panels.IgGridPanel argPanel = null;
            System.Windows.Forms.MouseEventArgs argMouseEventArgs = null;
            InBarGridMouseToolArgs argArgs = null;

            GetArgument(argMouseToolRequest, ref argPanel, ref argMouseEventArgs, ref argArgs);

            if (ZENRIVAN.General.WinFramework.Devices.Mouses.CgMouseUtil.IsLeftButton(argMouseEventArgs.Button))
            {
                // A link needs a live cell and a live, non-group plan under the release point;
                // releasing over an empty cell or a group bar runs no command.
                if (ZENRIVAN.General.ComFramework.Utils.CgInstanceUtil.IsAlived(argArgs.Cell)
                    && ZENRIVAN.General.ComFramework.Utils.CgInstanceUtil.IsAlived(argArgs.Plan)
                    && (!(argArgs.Plan.IsGroup)))
                {
                    System.Drawing.Point currentPoint = argPanel.ConvertPointToGrid(argMouseEventArgs.Location);

                    // The point must also lie inside the plan's own shape: for example, a release
                    // in the right cell but past the end of the bar fails this test and no link is
                    // added.
                    if (((ZENRIVAN.General.WinFramework.Drawings.Shapes.IgShape)(argArgs.Plan)).ContainsPointInShape(currentPoint))
                    {
                        // The up fields are set before the command runs, so they are already in
                        // place when the command manager receives the tool.
                        _upCell = (ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells.InBarBodyCell)(argArgs.Cell);
                        _upPlan = argArgs.Plan;

                        // This key must match the case label in ExecuteCommandCore, or the call
                        // only reaches the default branch and logs it.
                        System.String key = "GANTT_CHART_COMMAND_KEY_ADD_LINK";
                        ExecuteCommand(key);
                    }
                }

                // Line 제거
                ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels.InBarBodyPanel panel = (ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels.InBarBodyPanel)(argPanel);
                // The line is cleared after every left release, whether or not the command ran, so
                // the preview never outlasts the gesture.
                panel.Shape = null;
                argPanel.Redraw();
            }
        }

        #endregion
        
        // Member Method - CommandExecutor
        #region ExecuteCommandCore(key)

        protected override ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.EgActions ExecuteCommandCore(
            System.String key)
        {
            // Unknown keys keep None and are only logged, so an unhandled key never stops the
            // chain.
            ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.EgActions result = ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.EgActions.None;

            // Key
            switch (key)
            {
                // The only key this tool handles, sent from MouseUpCore.
                case "GANTT_CHART_COMMAND_KEY_ADD_LINK":
                    result = ExecuteAddLinkCommand();
                    break;

                default:
                    System.String methodName = "ExecuteCommandCore()";
                    ZENRIVAN.General.ComFramework.Utils.CgDebugUtil.WriteUnhandledCase(this, methodName, key);
                    break;
            }

            return result;
        }

        #endregion
        
        // Initializer, Terminator
        #region InitializeInstance()

        private void InitializeInstance()
        {
            // All four references start as null, so before the first press the Down properties
            // return null.
            _downCell = null;
            _downPlan = null;
            _upCell = null;
            _upPlan = null;
        }
        
        #endregion
        #region TerminateInstance()
        
        private void TerminateInstance()
        {
            // Dropping the references on dispose keeps the tool from holding cells and plans of
            // the chart after it is disposed.
            _downCell = null;
            _downPlan = null;
            _upCell = null;
            _upPlan = null;
        }
        
        #endregion
        
        // Member Method - Command
        #region ExecuteAddLinkCommand()
        
        /// <summary>
        /// Add Link Command를 실행한다.
        /// </summary>
        /// <returns>실행 결과</returns>
        private ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.EgActions ExecuteAddLinkCommand()
        {
            // The provider type and the command class type together name the command that
            // CgCommandManager.Global runs.
            System.Type commandProvider = typeof(ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.CnGanttChartCommandProvider);
            System.Type commandKey = typeof(ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddLinkCommands.CnAddLinkCommand);
            // The arguments carry the owning chart's document and this tool, so the command gets
            // the recorded down and up cells and plans through the tool.
            ZENRIVAN.General.WinFramework.Applications.Commands.IgCommandMouseToolArgs commandArgs = new ZENRIVAN.General.WinFramework.Applications.Commands.CgCommandMouseToolArgs(this.OwnerGanttChart.Document, this);
            // The request is owned by the chart that owns this tool.
            ZENRIVAN.General.WinFramework.Applications.Commands.IgCommandRequest commandRequest = new ZENRIVAN.General.WinFramework.Applications.Commands.CgCommandRequest(this.OwnerGanttChart, commandProvider, commandKey, false, commandArgs);
            ZENRIVAN.General.WinFramework.Applications.Commands.EgCommandResult commandResult = ZENRIVAN.General.WinFramework.Applications.Commands.CgCommandManager.Global.Execute(commandRequest);

            // The command's result does not change what is returned; this method gives back None.
            ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.EgActions result = ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.EgActions.None;

            // Every result, Failed included, returns None: the owning form has nothing to act on.
            if (commandResult == ZENRIVAN.General.WinFramework.Applications.Commands.EgCommandResult.Failed)
            {
                result = ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms.EgActions.None;
            }
            return result;
        }

        #endregion
    }
}
