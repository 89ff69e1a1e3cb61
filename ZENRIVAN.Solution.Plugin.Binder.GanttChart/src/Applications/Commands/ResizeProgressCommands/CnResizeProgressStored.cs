/*
 * Serves as the undo/redo store for a progress change, and adds no fields, so every stored value
 * lives in the AnCurrentStored base. Construction runs an empty InitializeInstance, and the
 * finalizer calls Dispose(false). DisposeCore runs the empty TerminateInstance only when disposing
 * is true and then calls the base in every case, so the base's disposal work is what actually
 * runs.
 */
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ResizeProgressCommands
{
	///================================================================================================================
	/// <summary>
	///		進捗変更の格納庫クラス機能を提供します。
	/// </summary>
	///================================================================================================================
	public class CnResizeProgressStored	: AnCurrentStored, InResizeProgressStored
	{
		///============================================================================================================
		///		インスタンスを初期化します。
		///============================================================================================================
		public CnResizeProgressStored()
		{
			// InitializeInstance is empty, so a new store carries only what the base constructor
			// sets.
			InitializeInstance();
		}


		///============================================================================================================
		///		クローズ
		///============================================================================================================
		~CnResizeProgressStored()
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
			// The finalizer passes false, so the empty TerminateInstance is reached only from an
			// explicit Dispose.
			if( disposing )
			{
				TerminateInstance();
			}

			// 解放済みに設定
			base.DisposeCore( disposing );
		}


		#region private メソッド

		///============================================================================================================
		/// <summary>
		///		インスタンスを初期化します。
		/// </summary>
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
