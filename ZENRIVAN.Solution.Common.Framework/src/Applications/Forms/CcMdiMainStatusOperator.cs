using ZENRIVAN.General.WinFramework.Applications.Forms;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms {

	/// <summary>
	/// MDI親ステータスを抽象化したクラスです。
	/// </summary>
	public abstract class ApMdiMainStatusOperator : IcMdiMainStatusOperator {

		#region "Construction & Destruction"

		/// <summary>
		/// <see cref="ApMdiMainStatusOperator"/> の新しいインスタンスを初期化します。
		/// </summary>
		protected ApMdiMainStatusOperator() {

			//インスタンスを初期化
			InitializeInstance();

		}



		/// <summary>
		/// <see cref="ApMdiMainStatusOperator"/> のインスタンスを破棄します。
		/// </summary>
		~ApMdiMainStatusOperator() {

		}

		#endregion

		#region "Property"

		/// <see cref="IcMdiMainStatusOperator.IsProgressVisibled"/>
		public bool IsProgressVisibled {
			set {

				// Showing or hiding the progress bar also resets its value to zero.
				MdiMain.UpdateStatusProgress(value, 0);

			}
		}

		/// <summary>
		/// MDI親フォームを取得します。
		/// </summary>
		/// <value>
		/// <see cref="IcMdiMainForm"/>。
		/// </value>
		protected IcMdiMainForm MdiMain {
			get {
				IgFormManager formManager	= CgFormManager.Global;
				IcMdiMainForm mdiMain		= formManager.MdiMainForm as IcMdiMainForm;
				return mdiMain;
			}
		}

		#endregion
		
		#region "Method"

		#region "Updater"

		/// <see cref="IcMdiMainStatusOperator.BeginUpdate"/>
		public void BeginUpdate() {

			// Pair each BeginUpdate with EndUpdate, which hides the progress bar and clears the
			// message.
			IsProgressVisibled = true;

		}

		/// <see cref="IcMdiMainStatusOperator.EndUpdate"/>
		public void EndUpdate() {

			IsProgressVisibled = false;
			// The message is cleared by passing null to the main form.
			ClearMessage();

		}

		/// <see cref="IcMdiMainStatusOperator.UpdateMessage"/>
		public void UpdateMessage(string message) {

			MdiMain.UpdateStatusMessage(message);

		}

		/// <see cref="IcMdiMainStatusOperator.UpdateProgress"/>
		public void UpdateProgress(int value) {

			// Any progress update also forces the bar to be visible.
			MdiMain.UpdateStatusProgress(true, value);

		}

		#endregion

		#region "Cleaner"

		/// <summary>
		/// ステータスメッセージを消去します。
		/// </summary>
		protected void ClearMessage() {

			MdiMain.UpdateStatusMessage(null);

		}

		#endregion
	
		#region "Initializer"

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance() {
			return;
		}

		#endregion

		#endregion

	}

	/// <summary>
	/// MDI親ステータスを定義するクラスです。
	/// </summary>
	public class CcMdiMainStatusOperator : ApMdiMainStatusOperator {

		#region "Construction & Destruction"

		/// <summary>
		/// <see cref="CcMdiMainStatusOperator"/> の新しいインスタンスを初期化します。
		/// </summary>
		public CcMdiMainStatusOperator() {

			//インスタンスを初期化
			InitializeInstance();

		}

		/// <summary>
		/// <see cref="CcMdiMainStatusOperator"/> のインスタンスを破棄します。
		/// </summary>
		~CcMdiMainStatusOperator() {

		}

		#endregion

		#region "Initializer"

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance() {
			return;
		}

		#endregion
	}

}
