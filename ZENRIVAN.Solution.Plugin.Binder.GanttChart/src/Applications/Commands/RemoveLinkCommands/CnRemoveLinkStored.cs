namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.RemoveLinkCommands {
	/// <summary>
	/// PmRemoveLinkStoredクラスのクラス実装ファイルです。
	/// </summary>
	public class CnRemoveLinkStored : AnCurrentStored, InRemoveLinkStored {

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnRemoveLinkStored() {
			InitializeInstance();
		}


		/// <summary>
		/// インスタンス解放時のデストラクタ処理
		/// </summary>
		~CnRemoveLinkStored() {
			// On finalization only the base cleanup runs; TerminateInstance runs only on an
			// explicit Dispose.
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
