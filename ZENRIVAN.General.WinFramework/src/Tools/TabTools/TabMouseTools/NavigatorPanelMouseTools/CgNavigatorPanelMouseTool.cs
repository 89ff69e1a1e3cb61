/*
 * Mouse tool for a navigator panel. When no button is held it resets the cursor to the arrow, and
 * a left click raises the panel's navigator event for the direction of the clicked navigator.
 * Requests are valid only when they carry navigator-panel tool arguments.
 */
using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.TabMouseTools.NavigatorPanelMouseTools
{
	public class CgNavigatorPanelMouseTool
		   : AgMouseTool
	{
		public CgNavigatorPanelMouseTool()
		{
			InitializeInstance();
		}

		~CgNavigatorPanelMouseTool()
		{
			Dispose(false);
		}

		/// <summary>
		/// Adds to the base checks the rule that the tool arguments must be present and must be
		/// navigator-panel arguments.
		/// </summary>
		protected override bool IsValidRequest(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			if (!base.IsValidRequest(request))
			{
				return false;
			}
			if (CgInstanceUtil.IsNull(request.MouseToolArgs))
			{
				return false;
			}
			if (!(request.MouseToolArgs is CgNavigatorPanelMouseToolArgs))
			{
				return false;
			}

			return true;
		}
		protected override void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			System.Windows.Forms.MouseEventArgs mouseArgs = null;
			CgNavigatorPanelMouseToolArgs navigatorPanelMouseToolArgs = null;

			GetArgument(request, ref mouseArgs, ref navigatorPanelMouseToolArgs);

			request.Executant.Cursor = System.Windows.Forms.Cursors.Arrow;
		}
		/// <summary>
		/// Acts only for the left button on a live navigator panel when the arguments name a
		/// navigator, and passes on that navigator's direction.
		/// </summary>
		protected override void MouseClickCore(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			System.Windows.Forms.MouseEventArgs mouseArgs = null;
			CgNavigatorPanelMouseToolArgs navigatorPanelMouseToolArgs = null;

			GetArgument(request, ref mouseArgs, ref navigatorPanelMouseToolArgs);

			if (CgMouseUtil.IsLeftButton(mouseArgs.Button))
			{
				IgNavigatorPanel navigatorPanel = request.Executant as IgNavigatorPanel;

				if (CgInstanceUtil.IsAlived(navigatorPanel))
				{
					IgNavigator navigator = navigatorPanelMouseToolArgs.Navigator;

					if (!CgInstanceUtil.IsNull(navigator))
					{
						navigatorPanel.RaiseNavigatorEvent(navigator.NavigatorDirection);
					}
				}
			}
		}

		void InitializeInstance()
		{
		}

		/// <summary>
		/// Gets the mouse arguments and the navigator-panel arguments from the request; the panel
		/// arguments are null when the tool arguments are of another type.
		/// </summary>
		private void GetArgument(IgMouseToolRequest			mouseToolRequest,
								 ref System.Windows.Forms.MouseEventArgs mouseEventArgs,
								 ref CgNavigatorPanelMouseToolArgs navigatorPanelMouseToolArgs)
		{
			IgMouseToolRequest request = mouseToolRequest;

			mouseEventArgs  = request.MouseArgs;

			IgMouseToolArgs mouseToolArgs = request.MouseToolArgs;

			navigatorPanelMouseToolArgs = (mouseToolArgs as CgNavigatorPanelMouseToolArgs);
		}
	}
}
