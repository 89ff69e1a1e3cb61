using ZENRIVAN.General.WinFramework.Applications.Commands;
using System;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands
{
    /// <summary>
    /// ガントチャートコマンドプロバイダークラスです。
    /// </summary>
    public class CnGanttChartCommandProvider : AgCommandProvider
	{
		/// <summary>
		/// コマンドプロバイダーをコマンドマネージャーに登録します。
		/// </summary>
		public static void Regist()
		{
			// Each call registers a new provider instance, so calling this more than once adds
			// duplicate providers.
			CgCommandManager.Global.AddProvider(
			new CnGanttChartCommandProvider());
		}

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		public CnGanttChartCommandProvider()
		{
		}

		/// <summary>
		/// インスタンスを消滅します。
		/// </summary>
		~CnGanttChartCommandProvider()
		{
		}

		/// <summary>
		/// ビルダーを登録します。
		/// </summary>
		protected override void RegistBuilder()
		{
			#region Wbs
			//When you edit a cell value.
			AddBuilder(new ChangeWbsCellValueCommands.CnChangeWbsCellValueCommandBuilder());

			//When you change expand status.
			AddBuilder(new ExpandTaskCommands.CnExpandTaskCommandBuilder());

			//When you add a task.
			AddBuilder(new AddTaskCommands.CnAddTaskCommandBuilder());

			//When you insert a task.
			AddBuilder(new InsertTaskCommands.CnInsertTaskCommandBuilder());

			//When you remove a task.
			AddBuilder(new RemoveTaskCommands.CnRemoveTaskCommandBuilder());

			//When you down level task.
			AddBuilder(new DownLevelTaskCommands.CnDownLevelTaskCommandBuilder());

			//When you up level task.
			AddBuilder(new UpLevelTaskCommands.CnUpLevelTaskCommandBuilder());
			#endregion

			#region Plan
			//When you move a plan.
			AddBuilder(new MovePlanCommands.CnMovePlanCommandBuilder());

			//When you resize a plan.
			AddBuilder(new ResizePlanLeftCommands.CnResizePlanLeftCommandBuilder());

			//When you resize a plan.
			AddBuilder(new ResizePlanRightCommands.CnResizePlanRightCommandBuilder());
			#endregion

			#region Progress
			//When you resize a progress.
			AddBuilder(new ResizeProgressCommands.CnResizeProgressCommandBuilder());
			#endregion

			#region Link
			//When you add a link.
			AddBuilder(new AddLinkCommands.CnAddLinkCommandBuilder());
			#endregion

			#region Milestone
			//When you add or remove milestone.
			AddBuilder(new MilestoneCommands.CnMilestoneCommandBuilder());
			#endregion

			#region Remove link
			//When you remove link.
			AddBuilder(new RemoveLinkCommands.CnRemoveLinkCommandBuilder());
			#endregion

			#region Display plan
			//When you display plan.
			AddBuilder(new DisplayPlanCommands.CnDisplayPlanCommandBuilder());
			#endregion

			#region Cut to task
			//When you cut to task rows.
			AddBuilder(new CutTaskCommands.CnCutTaskCommandBuilder());
			#endregion

			#region Copy to task
			//When you copy to task rows.
			AddBuilder(new CopyTaskCommands.CnCopyTaskCommandBuilder());
			#endregion

			#region Paste to task
			//When you paste to task rows.
			AddBuilder(new PasteTaskCommands.CnPasteTaskCommandBuilder());
			#endregion

			#region Grid Period
			//When you grid period.
			AddBuilder(new GridPeriodCommands.CnGridPeriodCommandBuilder());
			#endregion

			#region Display Period
			//When you Display period.
			AddBuilder(new DisplayPeriodCommands.CnDisplayPeriodCommandBuilder());
			#endregion

			#region Zigzag
			//When you Zigzag.
			AddBuilder(new ZigzagCommands.CnZigzagCommandBuilder());
			#endregion

			#region Move all plans.
			//When you Move all plans.
			AddBuilder(new MoveAllPlanCommands.CnMoveAllPlanCommandBuilder());
			#endregion

			#region Change plan line color.
			//When you change plan line color.
			AddBuilder(new ChangePlanLineColorCommands.CnChangePlanLineColorCommandBuilder());
			#endregion

			#region Change plan fill color.
			//When you change plan fill color.
			AddBuilder(new ChangePlanFillColorCommands.CnChangePlanFillColorCommandBuilder());
			#endregion

			#region Change progress line color.
			//When you change progress line color.
			AddBuilder(new ChangeProgressLineColorCommands.CnChangeProgressLineColorCommandBuilder());
			#endregion

			#region Change progress fill color.
			//When you change progress fill color.
			AddBuilder(new ChangeProgressFillColorCommands.CnChangeProgressFillColorCommandBuilder());
			#endregion

			#region Change progress rate color.
			//When you change progress rate color.
			AddBuilder(new ChangeProgressRateColorCommands.CnChangeProgressRateColorCommandBuilder());
			#endregion
		}
	}
}
