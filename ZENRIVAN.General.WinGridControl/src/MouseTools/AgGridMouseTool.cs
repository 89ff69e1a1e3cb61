/*
 * Base for mouse tools that act on a grid panel. It adds request checks requiring a grid panel as
 * executant and grid-specific mouse tool arguments. It also adds a helper that unpacks the panel,
 * mouse event and grid arguments from a request into typed variables for subclasses.
 */
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;


namespace ZENRIVAN.General.WinGridControl.MouseTools
{
	public abstract class AgGridMouseTool: AgMouseTool
	{
		#region Constructors and Destructor

		protected AgGridMouseTool()
		{
			InitializeInstance();
		}
		~AgGridMouseTool()
		{
			Dispose(false);
		}

		protected override void DisposeCore(bool disposing)
		{
			// 자식 유형의 고유 자원 할당 해제 코드
			// ------------
			if (disposing)
			{
				TerminateInstance();
			}
			// ------------

			// 부모 유형의 자원 할당 해제 코드
			base.DisposeCore(disposing);
		}

		#endregion

		// Generics

		#region Methods

		protected override bool IsValidRequest(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest mouseToolRequest_1 = mouseToolRequest;

			// The base checks run first. Then the executant must be a grid panel and the tool args
			// must be non-null and of grid type, so for a request that passed, the casts in
			// GetArgument return non-null values.
			if (!base.IsValidRequest(mouseToolRequest_1))
			{
				return false;
			}

			if (!(mouseToolRequest_1.Executant is IgGridPanel))
			{
				return false;
			}

			if (CgInstanceUtil.IsNull(mouseToolRequest_1.MouseToolArgs))
			{
				return false;
			}
			if (!(mouseToolRequest_1.MouseToolArgs is IgGridMouseToolArgs))
			{
				return false;
			}

			return true;
		}

		protected void GetArgument(IgMouseToolRequest mouseToolRequest,
															ref IgGridPanel gridPanel,
															ref MouseEventArgs mouseEventArgs,
															ref IgGridMouseToolArgs gridMouseToolArgs)
		{
			IgMouseToolRequest mouseToolRequest_1 = mouseToolRequest;

			// The as-casts yield null rather than throwing when the request's objects are not of
			// the grid types.
			gridPanel = mouseToolRequest_1.Executant as IgGridPanel;
			mouseEventArgs = mouseToolRequest_1.MouseArgs;
			gridMouseToolArgs = mouseToolRequest_1.MouseToolArgs as IgGridMouseToolArgs;
		}

		#endregion

		#region Other Methods

		private void InitializeInstance()
		{
		}
		private void TerminateInstance()
		{
		}

		#endregion
	}
}
