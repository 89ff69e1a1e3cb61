namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeProgressRateColorCommands {
	/// <summary>
	/// PmChangeProgressRateColorStoredクラスのクラス実装ファイルです。
	/// </summary>
	public class CnChangeProgressRateColorStored : AnCurrentStored, InChangeProgressRateColorStored {

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnChangeProgressRateColorStored() {
			// This class adds no fields; the before and after states come from the current-state
			// base type.
			InitializeInstance();
		}


		/// <summary>
		/// インスタンス解放時のデストラクタ処理
		/// </summary>
		~CnChangeProgressRateColorStored() {
			// The finalizer path skips TerminateInstance.
			Dispose(false);
		}

		#region "OverrideMethod"

		/// <summary>
		/// インスタンス変数が所有するリソースを解放する処理
		/// </summary>
		/// <param name="disposing"></param>
		protected override void DisposeCore(bool disposing) {
			if (disposing) {
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}
		#endregion



		#region プロパティ


		#endregion

		/// <summary>
		/// インスタンス変数の初期化処理
		/// </summary>
		private void InitializeInstance() {

		}

		/// <summary>
		/// インスンタス変数の終了処理
		/// </summary>
		private void TerminateInstance() {
		}
	}
}
