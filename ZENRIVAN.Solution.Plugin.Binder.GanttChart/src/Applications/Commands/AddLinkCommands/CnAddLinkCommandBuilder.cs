/*
 * Decides whether a request can be handled by the add-link command. CanHandle runs a chain of
 * guards and returns false at the first one that fails. The executant must be a gantt chart, and
 * the command type must equal this builder's CommandType. The arguments must be mouse-tool
 * arguments holding exactly one live gantt chart document. The mouse tool must be an add-link tool
 * whose Down cell and plan and Up cell and plan are all live, with the Down plan normal and the Up
 * plan not a group.
 */
using System;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.ComFramework.Utils;
using System.Windows.Forms;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarMouseTools.AddLinkMouseTools;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddLinkCommands {
	// コマンドをまとめたビルドクラス
	public class CnAddLinkCommandBuilder : AgCommandBuilder {
		// コマンド名称
		private static readonly Type __TYPE = typeof( CnAddLinkCommand );

		//-----------------------------------------------------------------------------------
		// コンストラクタ・デストラクタ
		//-----------------------------------------------------------------------------------

		// コンストラクタ
		public CnAddLinkCommandBuilder()
			: base( __TYPE ) {
		}
		// デストラクタ
		~CnAddLinkCommandBuilder() {
		}

		/// <summary>
		/// The order of the checks keeps the later ones from touching null. mouseToolArgs is tested
		/// before its members are read, and DownPlan and UpPlan are confirmed alive before IsNormal
		/// and IsGroup are read from them.
		/// </summary>
		public override bool CanHandle( IgCommandRequest commandRequest ) {
			if ( !( commandRequest.Executant is InGanttChart ) ) {
				return false;
			}
			
			if ( !commandRequest.CommandType.Equals( this.CommandType ) ) {
				return false;
			}

			IgCommandMouseToolArgs mouseToolArgs = commandRequest.CommandArgs as IgCommandMouseToolArgs;
			if ( CgInstanceUtil.IsNull( mouseToolArgs ) ) {
				return false;
			}

			if ( !mouseToolArgs.HasDocument ) {
				return false;
			}
			// A request carrying two documents is rejected here even if both are live. With
			// exactly one document, the loop below only confirms that it is a live
			// InGanttChartDocument.
			if ( mouseToolArgs.Documents.Count != 1 ) {
				return false;
			}
			foreach ( IgDocument document in mouseToolArgs.Documents ) {
				InGanttChartDocument ganttChartDocument = document as InGanttChartDocument;
				if ( !CgInstanceUtil.IsAlived( ganttChartDocument ) ) {
					return false;
				}
			}

			InAddLinkMouseTool addLinkMouseTool = mouseToolArgs.MouseTool as InAddLinkMouseTool;
			if ( CgInstanceUtil.IsNull( addLinkMouseTool ) ) {
				return false;
			}
			if ( !CgInstanceUtil.IsAlived( addLinkMouseTool.DownCell ) ) {
				return false;
			}
			if ( !CgInstanceUtil.IsAlived( addLinkMouseTool.DownPlan ) ) {
				return false;
			}
			// The two ends follow different rules. The Down plan must be normal, while the Up plan
			// below is only barred from being a group.
			if ( !addLinkMouseTool.DownPlan.IsNormal ) {
				return false;
			}
			if ( !CgInstanceUtil.IsAlived( addLinkMouseTool.UpCell ) ) {
				return false;
			}
			if ( !CgInstanceUtil.IsAlived( addLinkMouseTool.UpPlan ) ) {
				return false;
			}
			if ( addLinkMouseTool.UpPlan.IsGroup ) {
				return false;
			}

			return true;
		}
	}
}
