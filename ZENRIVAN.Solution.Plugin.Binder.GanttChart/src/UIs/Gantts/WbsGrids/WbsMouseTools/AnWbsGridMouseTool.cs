/*
 * Base class for mouse tools that act on a WBS grid panel. IsValidRequest accepts only requests
 * whose executant is an IgGridPanel and whose tool arguments are an InWbsGridMouseToolArgs.
 * Derived tools call GetArgument to unpack a request, and that call also stores the panel that
 * OwnerGanttChart later uses to reach the chart. ExecuteAction therefore needs GetArgument to have
 * run first. ExecuteAction forwards actions to the owning form.
 */
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ExpandTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools
{
	///////////////////////////////////////////////////////////////////////////
	// MyNamespace::AnWbsGridMouseTool class
	
	public abstract class AnWbsGridMouseTool : AgMouseTool
	{		
		//////////////////////////////////////////////////////////////////////
		// Member variables
		private IgGridPanel _gridPanel = null;
		
		//////////////////////////////////////////////////////////////////////
		// Constructors/Destructor
		protected AnWbsGridMouseTool() {this.InitializeInstance();}
	
		~AnWbsGridMouseTool() {this.Dispose(false);}
		
		//////////////////////////////////////////////////////////////////////
		// Instance methods
		#region Disposal
		protected override void DisposeCore(bool disposing)
		{
			if(disposing)
			{
				this.TerminateInstance();
			}
			
			base.DisposeCore(disposing);
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// The chart is resolved from the panel last stored by GetArgument, through its OwnerGrid
		/// as an InWbsGrid. If no live panel is stored, or the grid is not an InWbsGrid, grid stays
		/// null, so callers need a prior GetArgument on a WBS grid panel.
		/// </summary>
		protected InGanttChart OwnerGanttChart
		{
			get
			{
				InWbsGrid grid = null;
				if(CgInstanceUtil.IsAlived(_gridPanel))
				{
					grid = _gridPanel.OwnerGrid as InWbsGrid;
				}
				return grid.OwnerGanttChart;
			}
		}
		#endregion

        #region Methods
        /// <summary>
        /// Actions are forwarded only when the chart's owner form implements IgCommandExecutable;
        /// otherwise they are dropped without any signal.
        /// </summary>
        public override void ExecuteAction(EgActions actions)
		{
			Form form = CgControlUtil.GetOwnerForm(this.OwnerGanttChart);
			IgCommandExecutable executable = form as IgCommandExecutable;
			if(CgInstanceUtil.IsNull(executable) == false)
			{
				executable.ExecuteAction(actions);
			}
		}

		/// <summary>
		/// Each check returns false as soon as it fails, starting with the base rules and then the
		/// executant and argument types that GetArgument relies on.
		/// </summary>
		protected override bool IsValidRequest(IgMouseToolRequest mouseToolRequest)
		{
			if(base.IsValidRequest(mouseToolRequest) == false)
			{
				return false;
			}
			if((mouseToolRequest.Executant is IgGridPanel) == false)
			{
				return false;
			}
			if(CgInstanceUtil.IsNull(mouseToolRequest.MouseToolArgs))
			{
				return false;
			}
			if((mouseToolRequest.MouseToolArgs is InWbsGridMouseToolArgs) == false)
			{
				return false;
			}

			return true;
		}
		
		/// <summary>
		/// The `as` casts would give null for mismatched types, which IsValidRequest is meant to
		/// exclude beforehand. Storing the panel in _gridPanel is a side effect that
		/// OwnerGanttChart depends on.
		/// </summary>
		protected void GetArgument(IgMouseToolRequest mouseToolRequest, 
			ref IgGridPanel gridPanel, 
			ref MouseEventArgs mouseEventArgs, 
			ref InWbsGridMouseToolArgs wbsGridMouseToolArgs)
		{
			gridPanel = mouseToolRequest.Executant as IgGridPanel;
			_gridPanel = gridPanel;
			mouseEventArgs = mouseToolRequest.MouseArgs;
			wbsGridMouseToolArgs = mouseToolRequest.MouseToolArgs as InWbsGridMouseToolArgs;			
		}

        #region Initialization And Termination
        private void InitializeInstance()
		{
			_gridPanel = null;
		}

		/// <summary>
		/// Clearing the field on disposal stops the tool from holding on to the panel.
		/// </summary>
		private void TerminateInstance()
		{
			_gridPanel = null;
		}
		#endregion
		#endregion
	}
}
