#region NameSpaces

using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.UIs.Options;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands.OptionCommands {
	/// <summary>
	/// オプションコマンドクラス
	/// </summary>
	public class CcOptionCommand : AcCommand {
		/// <summary>
		/// 唯一のコンストラクタ
		/// </summary>
		public CcOptionCommand() {
			//インスタンス初期化
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcOptionCommand() {
			Dispose(false);
		}

		/// <summary>
		/// 解放処理
		/// </summary>
		/// <param name="disposing">true 明示された解放 ， false ファイナライザからの解放</param>
		protected override void DisposeCore(bool disposing) {
			if (disposing == true) {
				//インスタンス消去
				TerminateInstance();
			}

			//基本クラスの解放処理
			base.DisposeCore(disposing);
		}

		/// <summary>
		/// 実行者
		/// </summary>
		private IcMdiMainForm Executant {
			// The executant must be an IcMdiMainForm; any other type throws InvalidCastException
			// here.
			get { return (IcMdiMainForm)CommandRequest.Executant; }
		}

		/// <summary>
		/// 実行者のオーナーフォーム
		/// </summary>
		private Form ExecutantOwnerForm {
			get { return Executant.AsForm; }
		}

		/// <summary>
		/// 実行
		/// </summary>
		protected override void RunExecutionCore() {
			//オプション画面の作成 - 表示
			using (Form form = new CcOptionForm()) {
				// The dialog is modal to the main form; the using block disposes the options form
				// once it closes.
				ShowDialog(ExecutantOwnerForm, form);
			}
		}

		/// <summary>
		/// インスタンス初期化
		/// </summary>
		private void InitializeInstance() {
			//プロパティの初期化
			CanUndoRedo = false;
		}

		/// <summary>
		/// インスタンス消去
		/// </summary>
		private void TerminateInstance() {
		}
	}
}
