/*
 * Extends AnCurrentStored and implements InChangePlanFillColorStored without adding any members or
 * state. Its initialize and terminate hooks are both empty. On disposal it calls TerminateInstance
 * only when disposing is true, then always hands off to the base.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangePlanFillColorCommands
{
    public class CnChangePlanFillColorStored : AnCurrentStored, InChangePlanFillColorStored
    {
		public CnChangePlanFillColorStored()
		{
			InitializeInstance();
		}

		~CnChangePlanFillColorStored()
		{
			Dispose(false);
		}

		/// <summary>
		/// The finalizer passes false, so TerminateInstance runs only on explicit disposal, while
		/// base cleanup runs in both cases.
		/// </summary>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#region 초기화 / 정리

		private void InitializeInstance()
		{
		}

		private void TerminateInstance()
		{
		}

		#endregion
	}
}
