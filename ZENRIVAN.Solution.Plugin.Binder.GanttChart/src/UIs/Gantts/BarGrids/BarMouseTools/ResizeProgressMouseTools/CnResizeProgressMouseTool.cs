/*
 * Lets the user drag the progress part of a plan bar. A left-button press records the pressed
 * cell, its plan and the plan's progress rate at that moment. Each drag step clamps the pointer,
 * converted to grid coordinates, to the current horizontal bounds of the progress draw area,
 * resizes the progress and redraws the panel. A left-button release over a live cell runs a
 * resize-progress command. The command is run through the global command manager with this tool as
 * its argument, so the recorded values are read from here. The press must come before dragging,
 * because dragging uses _downPlan.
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
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizeProgressCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.ResizeProgressMouseTools
{
	public class CnResizeProgressMouseTool : AdBarGridMouseTool, InResizeProgressMouseTool
	{
		#region 필드

		private InBarBodyCell _downCell;
		private InPlan _downPlan;
		/// <summary>
		/// Holds the progress rate captured at the press. It is exposed as DownProgressValue, so it
		/// can be compared with the rate after the drag.
		/// </summary>
		private int _downProgressValue;

		#endregion
		#region 생성자/소멸자

		public CnResizeProgressMouseTool()
		{
			InitializeInstance();
		}

		~CnResizeProgressMouseTool()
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
		#region InResizeProgressMouseTool 맴버

		/// <summary>
		/// Read-only views of the press state, exposed through InResizeProgressMouseTool for the
		/// command.
		/// </summary>
		public InBarBodyCell DownCell { get { return _downCell; } }
		public InPlan DownPlan { get { return _downPlan; } }
		public int DownProgressValue { get { return _downProgressValue; } }

		#endregion
		#region AgMouseTool 맴버

		/// <summary>
		/// 마우스 도구 요구의 드래깅하지 않는 이동의 시작 동작을 처리합니다.
		/// </summary>
		/// <param name="mouseToolRequest">마우스 도구 요구입니다.</param>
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

		/// <summary>
		/// 마우스 도구 요구의 마우스 다운 동작을 처리합니다.
		/// </summary>
		/// <param name="mouseToolRequest">마우스 도구 요구입니다.</param>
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
				// Read before any drag step calls progress.Resize, so it keeps the rate as it
				// stood when the button went down.
				_downProgressValue = mouseToolArgs.Plan.Progress.Rate;
			}
		}

		/// <summary>
		/// 마우스 도구 요구의 마우스 드래깅 동작을 처리합니다.
		/// </summary>
		/// <param name="mouseToolRequest">마우스 도구 요구입니다.</param>
		protected override void MouseDraggingCore(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			IgGridPanel panel = null;
			MouseEventArgs e = null;
			InBarGridMouseToolArgs mouseToolArgs = null;

			base.GetArgument(request, ref panel, ref e, ref mouseToolArgs);

			// Unlike the left-edge tool, there is no column check here. The pointer is limited by
			// clamping its X value instead.
			if ( CgMouseUtil.IsLeftButton(e.Button) && CgInstanceUtil.IsAlived(mouseToolArgs.Cell) )
			{
				InProgress progress = _downPlan.Progress;

				float progressLeft, progressRight;
				// The bounds are read again from DrawArea on every drag step, not cached at the
				// press.
				progressLeft = progress.DrawArea.Left;
				progressRight = progress.DrawArea.Right;

				PointF point = panel.ConvertPointToGrid(e.Location);

				// Clamps X into the range from progressLeft to progressRight. For example, with
				// Left 100 and Right 300, a pointer X of 350 becomes 300 and a pointer X of 40
				// becomes 100. Y is passed through unchanged.
				point.X = (point.X < progressLeft ? progressLeft : point.X);
				point.X = (point.X > progressRight ? progressRight : point.X);

				progress.Resize(0, point);

				panel.Redraw(); // 패널을 다시 그립니다.
			}
		}

		/// <summary>
		/// 마우스 도구 요구의 마우스 업 동작을 처리합니다.
		/// </summary>
		/// <param name="mouseToolRequest">마우스 도구 요구입니다.</param>
		protected override void MouseUpCore(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			IgGridPanel panel = null;
			MouseEventArgs e = null;
			InBarGridMouseToolArgs mouseToolArgs = null;

			base.GetArgument(request, ref panel, ref e, ref mouseToolArgs);

			if ( CgMouseUtil.IsLeftButton(e.Button) )
			{
				// No release cell is recorded for this tool. A release outside a live cell skips
				// the command, but the panel is still redrawn below.
				if ( CgInstanceUtil.IsAlived(mouseToolArgs.Cell) )
				{
					string commandKey = "GANTT_CHART_COMMAND_KEY_RESIZE_PROGRESS";
					base.ExecuteCommand(commandKey); // 명령을 실행합니다.
				}

				panel.Redraw();
			}
		}

		/// <summary>
		/// 명령을 실행합니다.
		/// </summary>
		/// <param name="key">명령 키입니다.</param>
		protected override EgActions ExecuteCommandCore(string key)
		{
			// Dispatches command keys. An unknown key is written out through WriteUnhandledCase
			// and returns EgActions.None.
			EgActions retValue = EgActions.None;

			switch ( key )
			{
				case "GANTT_CHART_COMMAND_KEY_RESIZE_PROGRESS":
					retValue = ExecuteResizeProgressCommand();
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
		/// Starts with no recorded press and a rate of 0 until a left-button press.
		/// </summary>
		private void InitializeInstance()
		{
			_downCell = null;
			_downPlan = null;
			_downProgressValue = 0;
		}

		/// <summary>
		/// Clears the object references held from the last press.
		/// </summary>
		private void TerminateInstance()
		{
			_downCell = null;
			_downPlan = null;
		}

		/// <summary>
		/// Builds a request naming the command provider type and CnResizeProgressCommand, with the
		/// owning chart's document and this tool as arguments, and runs it through
		/// CgCommandManager.Global.
		/// </summary>
		private EgActions ExecuteResizeProgressCommand()
		{
			// 명령 공급자 형식을 가져옵니다.
			Type commandProviderFormType = typeof(CnGanttChartCommandProvider);

			// 실행되는 명령 형식을 가져옵니다.
			Type commandType = typeof(CnResizeProgressCommand);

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
