/*
 * Adds no fields of its own to AnCurrentStored and serves as the concrete
 * InChangePlanLineColorStored type. Its constructor, finalizer and DisposeCore only route into
 * InitializeInstance and TerminateInstance, both with empty bodies, before deferring to the base
 * class.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangePlanLineColorCommands
{
	/////////////////////////////////////
	/// <summary>
	/// CnChangePlanLineColorStored : ガントチャートのプランライン色切替アンドゥ・リドゥ保存クラス
	/// </summary>
	/////////////////////////////////////
	public class CnChangePlanLineColorStored : AnCurrentStored, InChangePlanLineColorStored
	{
		#region インスタンスメンバ変数の宣言


		#endregion

		#region コンストラクタ／デストラクタ

		//=====================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		//=====================================
		public CnChangePlanLineColorStored ( )
		{
			// InitializeInstance has nothing to set, since the class declares no fields.
			InitializeInstance ( );
		}
		
		//=====================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		//=====================================
		~CnChangePlanLineColorStored ( )
		{
			// Passing false means TerminateInstance is skipped on the finalizer path and only the
			// base DisposeCore runs.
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
				// Reached only on an explicit Dispose; the base DisposeCore call after this block
				// runs either way.
				TerminateInstance ( );
			}
			//--------------------------------
			// 親クラスのdisposeCoreを呼ぶ
			//--------------------------------
			base.DisposeCore ( disposing );
		}

		#endregion

		#region プロパティの公開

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
