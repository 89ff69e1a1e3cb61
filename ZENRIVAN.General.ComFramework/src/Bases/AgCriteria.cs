using System;
using System.Xml.Serialization;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.ComFramework.Bases
{
	/// <summary>
	/// 基底検索条件クラスです。WEBサービスに対応する場合は[Serializable]属性を設定して下さい。
	/// </summary>
	[Serializable]
	public abstract class AgCriteria : AgDisposable, IgCriteria
	{
		
		// コンストラクタ

		/// <summary>
		/// 標準コンストラクタです。
		/// </summary>
		protected AgCriteria()
		{
			// Only the default constructor runs this; the copy constructor calls CloneInstance
			// instead, so anything set up here must also be copied there.
			InitializeInstance();
		}
		/// <summary>
		/// コピーコンストラクタです。必要に応じてディープコピーしてください。
		/// </summary>
		/// <param name="source"></param>
		protected AgCriteria(AgCriteria source)
		{
			// Does not call InitializeInstance; each field must be carried over from source here.
			CloneInstance(source);
		}
		
		// デストラクタ

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~AgCriteria()
		{
			// Passes false, so TerminateInstance is skipped and only the base cleanup runs during
			// finalization.
			Dispose(false);
		}

		// パブリックメソッド

		/// <summary>
		/// 検索条件クラスの複製を返却します。必ずオーバーライドして複製機能を
		/// 実装して下さい。
		/// </summary>
		/// <returns></returns>
		public abstract object Clone();

		// オーバーライドメソッド

		/// <summary>
		/// 破棄処理を主体的に行います。
		/// </summary>
		/// <param name="disposing">
		/// trueの場合はメソッドが直に呼ばれています。マネージオブジェクトの
		/// 参照を参照カウンタを減らして下さい。falseの場合はデストラクタから
		/// 呼ばれています。デストラクタでマネージオブジェクトを解放してはいけません。
		/// </param>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				// Managed members are released only on an explicit Dispose, never from the
				// finalizer.
				TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		// プライベートメソッド

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
		}
		/// <summary>
		/// インスタンスを複製します。
		/// </summary>
		/// <param name="source"></param>
		private void CloneInstance(AgCriteria source)
		{
		}
		/// <summary>
		/// インスタンスを消去します。
		/// </summary>
		private void TerminateInstance()
		{
		}
	}
}
