using System;

using ZENRIVAN.General.WinFramework.Applications.UndoRedos;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ZigzagCommands {
	/// <summary>
	/// PmZigzagStoredクラスのクラス実装フィアルです
	/// </summary>
	public class CnZigzagStored : AgUndoRedoStored, InZigzagStored {

		/// <summary>
		/// 実行前状態のジグザグ表示
		/// </summary>
		private bool _oldIsZigzag;

		/// <summary>
		/// 実行後状態のジグザグ表示
		/// </summary>
		private bool _newIsZigzag;

		/// <summary>
		/// 実行前状態の日付
		/// </summary>
		private DateTime _oldDate;

		/// <summary>
		/// 実行後状態の日付
		/// </summary>
		private DateTime _newDate;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CnZigzagStored() {
			// Both dates start as today and both flags start as false until the command sets them.
			InitializeInstance();
		}


		/// <summary>
		/// インスタンス解放時のデストラクタ処理
		/// </summary>
		~CnZigzagStored() {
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
		/// OldZigzagプロパティの取得/設定
		/// </summary>
		/// <value>
		/// 実行前状態のジグザグ表示
		/// </value>
		public bool OldIsZigzag {
			get { return _oldIsZigzag; }
			set {
				bool newVal = value;
				// Setting a value equal to the current one leaves the field untouched.
				if (newVal != _oldIsZigzag) {
					_oldIsZigzag = newVal;
				}
			}
		}

		/// <summary>
		/// NewZigzagプロパティの取得/設定
		/// </summary>
		/// <value>
		/// 実行後状態のジグザグ表示
		/// </value>
		public bool NewIsZigzag {
			get { return _newIsZigzag; }
			set {
				bool newVal = value;
				if (newVal != _newIsZigzag) {
					_newIsZigzag = newVal;
				}
			}
		}

		/// <summary>
		/// OldDateプロパティの取得/設定
		/// </summary>
		/// <value>
		/// 実行前状態の日付
		/// </value>
		public DateTime OldDate {
			get { return _oldDate; }
			set {
				DateTime newVal = value;
				if (newVal != _oldDate) {
					_oldDate = newVal;
				}
			}
		}

		/// <summary>
		/// NewDateプロパティの取得/設定
		/// </summary>
		/// <value>
		/// 実行後状態の日付
		/// </value>
		public DateTime NewDate {
			get { return _newDate; }
			set {
				DateTime newVal = value;
				if (newVal != _newDate) {
					_newDate = newVal;
				}
			}
		}
		#endregion

		/// <summary>
		/// インスタンス変数の初期化処理
		/// </summary>
		private void InitializeInstance() {

			_oldIsZigzag = false;
			_newIsZigzag = false;
			// DateTime.Today carries no time part, so the default dates are midnight on the
			// current day.
			_oldDate = DateTime.Today;
			_newDate = DateTime.Today;
		}

		/// <summary>
		/// インスンタス変数の終了処理
		/// </summary>
		private void TerminateInstance() {

		}
	}
}
