/*
 * Mouse tool for the body cells of the bar grid. While the mouse moves without dragging, it sets
 * the arrow cursor. On a right-button click, it shows the context menu carried in the bar-grid
 * tool arguments, placed at the click point. Both handlers first unpack the request with
 * base.GetArgument into the panel, the mouse event and the bar-grid arguments. No state is kept
 * between calls.
 */
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.BarBodyCellMouseTools
{
	public class CnBarBodyCellMouseTool : AdBarGridMouseTool
	{
		public CnBarBodyCellMouseTool()
		{
			InitializeInstance();
		}

		~CnBarBodyCellMouseTool()
		{
			Dispose(false);
		}

		/// <summary>
		/// The finalizer passes false, so TerminateInstance runs only on explicit disposal, while
		/// base cleanup always runs.
		/// </summary>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}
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

			// GetArgument fills the three locals by reference. This handler then only uses
			// request.Executant.
			base.GetArgument(request, ref panel, ref e, ref mouseToolArgs);

			// 마우스 커서를 설정합니다.
			request.Executant.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// 마우스 도구 요구의 마우스 클릭 동작을 처리합니다.
		/// </summary>
		/// <param name="mouseToolRequest">마우스 도구 요구입니다.</param>
		protected override void MouseClickCore(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			IgGridPanel panel = null;
			MouseEventArgs e = null;
			InBarGridMouseToolArgs mouseToolArgs = null;

			base.GetArgument(request, ref panel, ref e, ref mouseToolArgs);

			// Left and other buttons do nothing here. Show(Control, Point) treats e.Location as
			// relative to panel.AsPanel, so the menu opens where the user clicked on that panel.
			if (CgMouseUtil.IsRightButton(e.Button) )
			{
				// 바 본체 셀 팝업 메뉴를 표시합니다.
				mouseToolArgs.ContextMenuStrip.Show(panel.AsPanel, e.Location);
			}
		}

		#endregion
		#region Util 메서드

		private void InitializeInstance()
		{
		}

		private void TerminateInstance()
		{
		}

		#endregion
	}
}
