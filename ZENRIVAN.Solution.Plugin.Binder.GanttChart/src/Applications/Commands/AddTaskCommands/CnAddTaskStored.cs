/*
 * Stores one integer task position for an add-task stored-state object on top of AnCurrentStored's
 * state, starting at 0 and read or written through TaskIndex. The constructor runs
 * InitializeInstance to set that start value. Disposal goes through DisposeCore, which calls
 * TerminateInstance only on an explicit Dispose and then always hands on to the base class.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddTaskCommands
{
	/////////////////////////////////////
	/// <summary>
	/// CnAddTaskStored : ガントチャートのタスク追加アンドゥ・リドゥ保存クラス
	/// </summary>
	/////////////////////////////////////
	public class CnAddTaskStored : AnCurrentStored, InAddTaskStored
	{
		#region インスタンスメンバ変数の宣言

		// タスク位置
		private int _taskIndex;

		#endregion

		#region コンストラクタ／デストラクタ

		//=====================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		//=====================================
		public CnAddTaskStored ( )
		{
			// Sets _taskIndex to 0, so a new instance reports position 0 until a caller assigns
			// TaskIndex.
			InitializeInstance ( );
		}
		
		//=====================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		//=====================================
		~CnAddTaskStored ( )
		{
			// The finalizer passes false, so DisposeCore skips TerminateInstance and only the base
			// cleanup runs.
			Dispose ( false );
		}
		
		//=====================================
		/// <summary>
		/// dispose呼び出し時にdisopseされるべきインスタンスのDisposeを行う
		/// </summary>
		/// <param name="disposing">イベント起因判定</param>
		//=====================================
		protected override void DisposeCore ( bool disposing )
		{
			//--------------------------------
			// managed、unmanagedどちらのリソースもdispose
			//--------------------------------
			if ( disposing ) {
				// Only an explicit Dispose (disposing true) reaches this call; TerminateInstance
				// has an empty body, so nothing class-specific is released, and the base call
				// below runs in both cases.
				TerminateInstance ( );
			}
			//--------------------------------
			// 親クラスのdisposeCoreを呼ぶ
			//--------------------------------
			base.DisposeCore ( disposing );
		}

		#endregion

		#region プロパティの公開

		//=====================================
		/// <summary>
		/// タスク位置を取得／設定する
		/// </summary>
		//=====================================
		public int TaskIndex
		{
			get
			{
				return _taskIndex;
			}  
			set
			{
				int taskIndex = value;
				// Writes only when the value differs; any int is accepted, including negatives,
				// with no range check against a task list.
				if ( taskIndex != this._taskIndex ) {
					this._taskIndex = taskIndex;
				}
			}
		}

		#endregion

		#region イベントの公開

		#endregion

		#region メソッドの公開

		#endregion

		#region プロパティのプライベート定義

		#endregion

		#region メソッドのプライベート定義

		//=====================================
		/// <summary>
		/// インスタンスの初期化
		/// </summary>
		//=====================================
		private void InitializeInstance ( )
		{
			//--------------------------------
			// インスタンス変数の初期化
			//--------------------------------
			_taskIndex = 0;

			//--------------------------------
			// コントロールの初期化
			//--------------------------------
			//--------------------------------
			// データベースなど不確定要素による初期化
			//--------------------------------
			//--------------------------------
			// ビューの初期化
			//--------------------------------
		}

		//=====================================
		/// <summary>
		/// インスタンスの終了
		/// </summary>
		//=====================================
		private void TerminateInstance ( )
		{
		}

		#endregion
	}
}
