using System;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.TabMouseTools.NavigatorPanelMouseTools
{
	/// <summary>
	/// Builds the navigator panel mouse tool for requests that carry navigator panel arguments.
	/// </summary>
	public class CgNavigatorPanelMouseToolBuilder
		   : AgMouseToolBuilder
	{
		private static readonly Type __TYPE = typeof(CgNavigatorPanelMouseTool);

		public CgNavigatorPanelMouseToolBuilder()
			: base(__TYPE)
		{
			InitializeInstance();
		}

		~CgNavigatorPanelMouseToolBuilder()
		{
		}

		/// <summary>
		/// The navigator in the arguments may be null (the pointer is over no arrow); the tool
		/// itself checks it before raising an event.
		/// </summary>
		public override bool CanHandle(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;

			if (CgInstanceUtil.IsNull(request.MouseToolArgs))
			{
				return false;
			}

			return (request.MouseToolArgs is CgNavigatorPanelMouseToolArgs);
		}

		void InitializeInstance()
		{
		}
	}
}
