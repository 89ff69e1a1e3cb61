/*
 * Mouse tool that runs the expand-task command when a WBS body cell is left-clicked. MouseDownCore
 * unpacks the request, stores the clicked cell in _downCell, which DownCell exposes, and issues
 * the command key that ExecuteCommandCore routes to ExecuteExpandTaskCommand. That method builds a
 * command request carrying the chart's document and this tool, and runs it through the global
 * command manager. MouseUndraggingBegin only resets the cursor.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ExpandTaskCommands;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools.ExpandTaskMouseTools
{
	///////////////////////////////////////////////////////////////////////////
	// MyNamespace::CnExpandTaskMouseTool class

	public class CnExpandTaskMouseTool : AnWbsGridMouseTool, InExpandTaskMouseTool
	{		
		//////////////////////////////////////////////////////////////////////
		// Member variables
		private InWbsBodyCell _downCell = null;
			
		//////////////////////////////////////////////////////////////////////
		// Constructors/Destructor
		public CnExpandTaskMouseTool() {this.InitializeInstance();}
		
		~CnExpandTaskMouseTool() {this.Dispose(false);}
		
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
		public InWbsBodyCell DownCell
		{
			get{return _downCell;}
		}
		#endregion
		
        #region Methods
        /// <summary>
        /// GetArgument is called even though its outputs go unused here, because it records the
        /// panel that OwnerGanttChart needs.
        /// </summary>
        protected override void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			IgGridPanel gridPanel = null;
			MouseEventArgs mouseEventArgs = null;
			InWbsGridMouseToolArgs wbsGridMouseToolArgs = null;
			this.GetArgument(request, ref gridPanel, ref mouseEventArgs, ref wbsGridMouseToolArgs);
			
			request.Executant.Cursor = Cursors.Arrow;

		}
		
		protected override void MouseDownCore(IgMouseToolRequest mouseToolRequest)
		{
			IgMouseToolRequest request = mouseToolRequest;
			IgGridPanel gridPanel = null;
			MouseEventArgs mouseEventArgs = null;
			InWbsGridMouseToolArgs wbsGridMouseToolArgs = null;
			this.GetArgument(request, ref gridPanel, ref mouseEventArgs, ref wbsGridMouseToolArgs);

			// Only the left button acts; any other button leaves _downCell as it was.
			if(CgMouseUtil.IsLeftButton(mouseEventArgs.Button))	
			{
				// The cell must be a body cell or the cast throws. It is stored before the command
				// runs because the command arguments carry this tool, and DownCell exposes the
				// cell through it.
				_downCell = (InWbsBodyCell)wbsGridMouseToolArgs.Cell;
				// This key must match the case handled in ExecuteCommandCore.
				string key = "GANTT_CHART_COMMAND_KEY_EXPAND_TASK";
				this.ExecuteCommand(key);
			}
		}

		protected override EgActions ExecuteCommandCore(string key)
		{
			EgActions actions = EgActions.None;
			switch (key)
			{
				case "GANTT_CHART_COMMAND_KEY_EXPAND_TASK":
					actions = this.ExecuteExpandTaskCommand();
					break;
				default:
					// An unknown key is only logged and still returns None.
					CgDebugUtil.WriteUnhandledCase(this, 
						"ExecuteCommandCore()", key);
					break;
			}

			return actions;
		}

        #region Initialization And Termination
        private void InitializeInstance()
		{
			_downCell = null;
		}

		/// <summary>
		/// The clicked cell is released on disposal so the tool keeps no reference to it.
		/// </summary>
		private void TerminateInstance()
		{
			_downCell = null;
		}
		#endregion

		private EgActions ExecuteExpandTaskCommand()
		{	
			Type providerType = typeof(CnGanttChartCommandProvider);
			Type commandType = typeof(CnExpandTaskCommand);
			// The arguments hand both the chart's document and this tool itself to the command.
			IgCommandArgs commandArgs = new CgCommandMouseToolArgs(this.OwnerGanttChart.Document, this);
			IgCommandRequest request = new CgCommandRequest(this.OwnerGanttChart, 
				providerType, commandType, false, commandArgs);
			EgCommandResult result = CgCommandManager.Global.Execute(request);
			EgActions actions = EgActions.None;
			// Every result, Failed included, is reported as None.
			if(result == EgCommandResult.Failed)
			{
				actions = EgActions.None;
			}

			return actions;
		}

        #endregion
    }
}
