namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.InsertTaskCommands {
	/// <summary>
	/// PmInsertTaskStoredクラスのクラス実装ファイルです。
	/// </summary>
	public class CnInsertTaskStored : AnCurrentStored, InInsertTaskStored {

		/// <summary>
		/// 挿入位置を示すタスクの添字値
		/// </summary>
		private int _taskIndex;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnInsertTaskStored() {
			// The insert index starts at 0 until the command stores the real position.
			InitializeInstance();
		}


		/// <summary>
		/// インスタンス解放時のデストラクタ処理
		/// </summary>
		~CnInsertTaskStored() {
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

		/// <summary>
		/// 挿入位置を示すタスクの添字値
		/// </summary>
		public int TaskIndex {
			get { return _taskIndex; }

			set {
				int newVal = value;
				if (newVal != _taskIndex) {
					_taskIndex = newVal;
				}
			}
		}
		#endregion

		/// <summary>
		/// インスタンス変数の初期化処理
		/// </summary>
		private void InitializeInstance() {

			// Index 0 is the default, which means the first task position.
			_taskIndex = 0;
		}

		/// <summary>
		/// インスンタス変数の終了処理
		/// </summary>
		private void TerminateInstance() {
		}
	}
}
