/*
 * Lets the user drag the left edge of a plan bar. A left-button press records the pressed cell and
 * its plan. Each drag step then resizes that plan toward the pointer, in grid coordinates, and
 * redraws the panel. On left-button release over a live cell, the tool records the release cell
 * and runs a command through the global command manager. The tool passes itself in the command
 * arguments, so DownCell, DownPlan and UpCell are read from this instance. The press must come
 * before dragging, because dragging uses _downPlan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizePlanLeftCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizePlanLeftMouseTools
{
	public class CnResizePlanLeftMouseTool : AdBarGridMouseTool, InResizePlanLeftMouseTool
	{
		#region 필드

		/// <summary>
		/// Set only by a left-button press. The drag and release steps rely on them, and
		/// TerminateInstance clears them.
		/// </summary>
		private InBarBodyCell _downCell;
		private InPlan _downPlan;
		/// <summary>
		/// Set on release, just before the command runs.
		/// </summary>
		private InBarBodyCell _upCell;

		#endregion
		#region 생성자/소멸자

		public CnResizePlanLeftMouseTool()
		{
			InitializeInstance();
		}

		~CnResizePlanLeftMouseTool()
		{
			Dispose(false);
		}

		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion
		#region InResizePlanLeftMouseTool 맴버

		/// <summary>
		/// Read-only views of the recorded press and release state, exposed through
		/// InResizePlanLeftMouseTool for the command.
		/// </summary>
		public InBarBodyCell DownCell { get { return _downCell; } }
		public InPlan DownPlan { get { return _downPlan; } }
		public InBarBodyCell UpCell { get { return _upCell; } }

		#endregion

		#region AgMouseTool 맴버

		protected override void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			IgGridPanel panel = null;
			MouseEventArgs e = null;
			InBarGridMouseToolArgs mouseToolArgs = null;

			base.GetArgument(request, ref panel, ref e, ref mouseToolArgs);

			// 마우스 커서를 설정합니다.
			request.Executant.Cursor = Cursors.SizeWE;
		}

		protected override void MouseDownCore(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			IgGridPanel panel = null;
			MouseEventArgs e = null;
			InBarGridMouseToolArgs mouseToolArgs = null;

			base.GetArgument(request, ref panel, ref e, ref mouseToolArgs);

			if ( CgMouseUtil.IsLeftButton(e.Button) )
			{
				_downCell = ((InBarBodyCell)mouseToolArgs.Cell);
				_downPlan = mouseToolArgs.Plan;
			}
		}

		protected override void MouseDraggingCore(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			IgGridPanel panel = null;
			MouseEventArgs e = null;
			InBarGridMouseToolArgs mouseToolArgs = null;

			base.GetArgument(request, ref panel, ref e, ref mouseToolArgs);

			if ( CgMouseUtil.IsLeftButton(e.Button) && CgInstanceUtil.IsAlived(mouseToolArgs.Cell) )
			{
				// Keeps the left edge from being dragged past the plan's end-date column. For
				// example, if the end date is in column 10, the pointer over column 8 or 10
				// resizes the plan, but over column 11 the step is skipped and the bar keeps its
				// last size.
				int endDateCellIndex = _downPlan.EndDateCell.OwnerColumn.Index;
				int downCellIndex = mouseToolArgs.Cell.OwnerColumn.Index;

				if ( downCellIndex <= endDateCellIndex )
				{
					// Resize takes grid coordinates, so the panel-relative mouse location is
					// converted first.
					PointF point = panel.ConvertPointToGrid(e.Location);

					_downPlan.Resize(0, point);

					panel.Redraw(); // 패널을 다시 그립니다.
				}
			}
		}

		protected override void MouseUpCore(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			IgGridPanel panel = null;
			MouseEventArgs e = null;
			InBarGridMouseToolArgs mouseToolArgs = null;

			base.GetArgument(request, ref panel, ref e, ref mouseToolArgs);

			if ( CgMouseUtil.IsLeftButton(e.Button) )
			{
				// Releasing outside a live cell skips the command, but the panel is still redrawn
				// below.
				if ( CgInstanceUtil.IsAlived(mouseToolArgs.Cell) )
				{
					// Recorded before ExecuteCommand, so UpCell is current when this tool is
					// handed to the command in its arguments.
					_upCell = ((InBarBodyCell)mouseToolArgs.Cell);
					string commandKey = "GANTT_CHART_COMMAND_KEY_RESIZE_PLAN_LEFT";
					base.ExecuteCommand(commandKey); // 명령을 실행합니다.
				}

				panel.Redraw();
			}
		}

		/// <summary>
		/// Dispatches command keys. An unknown key is written out through WriteUnhandledCase and
		/// returns EgActions.None.
		/// </summary>
		protected override EgActions ExecuteCommandCore(string key)
		{
			EgActions retValue = EgActions.None;

			switch ( key )
			{
				case "GANTT_CHART_COMMAND_KEY_RESIZE_PLAN_LEFT":
					retValue = ExecuteResizePlanLeftCommand();
					break;
				default:
					{
						String methodName = "ExecuteCommandCore()";
						CgDebugUtil.WriteUnhandledCase(this, methodName, key);
					}
					break;
			}

			return retValue;
		}

		#endregion

		#region Util 메서드

		/// <summary>
		/// Starts with no recorded press or release, so the properties return null until a
		/// left-button press.
		/// </summary>
		private void InitializeInstance()
		{
			_downCell = null;
			_downPlan = null;
			_upCell = null;
		}

		private void TerminateInstance()
		{
			_downCell = null;
			_downPlan = null;
			_upCell = null;
		}

		/// <summary>
		/// Builds a request naming the command provider type and CnResizePlanLeftCommand, with the
		/// owning chart's document and this tool as arguments, and runs it through
		/// CgCommandManager.Global.
		/// </summary>
		private EgActions ExecuteResizePlanLeftCommand()
		{
			// 명령 공급자 형식을 가져옵니다.
			Type commandProviderFormType = typeof(CnGanttChartCommandProvider);

			// 실행되는 명령 형식을 가져옵니다.
			Type commandType = typeof(CnResizePlanLeftCommand);

			// 명령 마우스 도구 매개변수를 생성합니다.
			IgCommandMouseToolArgs args
				= new CgCommandMouseToolArgs(OwnerGanttChart.Document, this);

			// 이전에 지정한 명령 형식의 명령 요구를 생성합니다.
			IgCommandRequest request = new CgCommandRequest(OwnerGanttChart, commandProviderFormType, commandType, false, args);

			// 이전에 생성한 명령 요구를 실행합니다.
			EgCommandResult commandResult = CgCommandManager.Global.Execute(request);

			// 명령 실행 결과를 확인합니다.
			EgActions actions = EgActions.None;

			// Every result, Failed included, gives None.
			switch ( commandResult )
			{
				case EgCommandResult.Failed:
					actions = EgActions.None;
					break;
			}

			return actions;
		}

		#endregion
	}
}
