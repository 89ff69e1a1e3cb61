/*
 * Serves as the undo/redo store for moving the whole plan, and declares no fields of its own, so
 * any stored state lives in the AnCurrentStored base. It follows the base disposal pattern. The
 * constructor runs an empty InitializeInstance and the finalizer calls Dispose(false). DisposeCore
 * runs the empty TerminateInstance only on an explicit dispose, and then hands off to the base in
 * every case.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.MoveAllPlanCommands
{
	///================================================================================================================
	/// <summary>
	///		計画全体移動の格納庫クラス機能を提供する。
	/// </summary>
	///================================================================================================================
	public class CnMoveAllPlanStored : AnCurrentStored, InMoveAllPlanStored
	{
		///============================================================================================================
		///		インスタンスを初期化します。
		///============================================================================================================
		public CnMoveAllPlanStored()
		{
			// InitializeInstance has an empty body, so construction leaves all state to the base
			// class.
			InitializeInstance();
		}


		///============================================================================================================
		///		クローズ
		///============================================================================================================
		~CnMoveAllPlanStored()
		{
			// リソースの解放
			this.Dispose( false );
		}


		///============================================================================================================
		/// <summary>
		///		リソースを解放する。
		/// </summary>
		///<param name="disposing">
		///		リソースを解放する場合はtrue、解放しない場合はfalse
		///</param>
		///============================================================================================================
		protected override void DisposeCore( bool disposing )
		{
			// The finalizer path passes false and skips TerminateInstance, so only an explicit
			// Dispose reaches it.
			if( disposing )
			{
				// TerminateInstance is empty, so an explicit dispose differs from the finalizer
				// path only in the base class.
				TerminateInstance();
			}

			// 解放済みに設定
			base.DisposeCore( disposing );
		}


		#region private メソッド

		///============================================================================================================
		///		インスタンスを初期化します。
		///============================================================================================================
		private void InitializeInstance()
		{
		}


		///============================================================================================================
		/// <summary>
		///		インスタンスを終了化します。
		/// </summary>
		///============================================================================================================
		private void TerminateInstance()
		{
		}

		#endregion


	}
}
