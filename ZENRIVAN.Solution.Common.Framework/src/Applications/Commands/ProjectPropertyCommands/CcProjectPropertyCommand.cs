#region NameSpaces

using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands.ProjectPropertyCommands {
	/// <summary>
	/// プロジェクトプロパティコマンドクラス
	/// </summary>
	public class CcProjectPropertyCommand : AcCommand {
		/// <summary>
		/// 唯一のコンストラクタ
		/// </summary>
		public CcProjectPropertyCommand() {
			//インスタンス初期化
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcProjectPropertyCommand() {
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
		/// プロジェクトドキュメント
		/// </summary>
		private IcProjectDocument Document {
			get {
				IgCommandArgs commandArgs = CommandRequest.CommandArgs;
				// The command must be issued with document args that carry an IcProjectDocument;
				// otherwise one of these casts throws InvalidCastException.
				IgCommandDocumentArgs documentArgs = (IgCommandDocumentArgs)commandArgs;

				return (IcProjectDocument)documentArgs.Document;
			}
		}

		/// <summary>
		/// 実行
		/// </summary>
		protected override void RunExecutionCore() {
			//プロジェクトプロパティの作成
			IcProperty property = Document.Property;

			//プロジェクトプロパティ画面の作成 - 表示
			using (IcProjectPropertyForm form = new CcProjectPropertyForm(property)) {
				// The dialog is modal to the main form, and the using block disposes the property
				// form only after it returns.
				ShowDialog(ExecutantOwnerForm, form.AsForm);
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
