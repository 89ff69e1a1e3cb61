/*
 * Shows the version dialog as a modal window owned by the main MDI form, as a command that cannot
 * be undone or redone. The owner is found by casting the command request's executant to
 * IcMdiMainForm and taking its form.
 */
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

using ZENRIVAN.Solution.Common.Framework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;
using ZENRIVAN.Solution.Common.Framework.UIs.Versions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands.VersionCommands
{
    /// <summary>
    /// バージョンコマンドクラスです。
    /// </summary>
    public class CcVersionCommand : AcCommand
    {
		/// <summary>
		/// バージョンコマンドクラスの新しいインスタンスを初期化します。
		/// </summary>
		public CcVersionCommand()
		{
			InitializeInstance();
		}

		/// <summary>
		/// バージョンコマンドクラスのデストラクタです。
		/// </summary>
		~CcVersionCommand()
		{
			Dispose( false );
		}

		/// <summary>
		/// アンマネージリソースの解放、またはリセットに関連付けられているアプリケーション定義のタスクを実行します。
		/// </summary>
		/// <param name="disposing">アンマネージリソースを解放する場合は true、リセットする場合は false</param>
		protected override void DisposeCore( bool disposing )
		{
			// TerminateInstance runs only on explicit disposal, not when the finalizer passes
			// false.
			if ( disposing )
			{
				TerminateInstance();
			}

			base.DisposeCore( disposing );
		}

		/// <summary>
		/// 実行者を取得します。
		/// </summary>
		private IcMdiMainForm Executant
		{
			get
			{
				// The cast throws InvalidCastException if the executant is not an IcMdiMainForm,
				// so this command must be run from the main form.
				return ( IcMdiMainForm )CommandRequest.Executant;
			}
		}

		/// <summary>
		/// 実行者のフォームを取得します。
		/// </summary>
		private Form ExecutantOwnerForm
		{
			get
			{
				return Executant.AsForm;
			}
		}

		/// <summary>
		/// コマンドの実開始処理を行います。
		/// </summary>
		protected override void RunExecutionCore()
		{
			// The using block disposes the dialog once ShowDialog returns.
			using ( Form dialogForm = new CcVersionForm() )
			{
				ShowDialog( ExecutantOwnerForm, dialogForm );
			}
		}

		/// <summary>
		/// インスタンスの初期化を行います。
		/// </summary>
		private void InitializeInstance()
		{
			// RunExecutionCore only shows a dialog, so there is nothing to reverse and the command
			// is kept out of undo and redo.
			CanUndoRedo = false;
		}

		/// <summary>
		/// インスタンスの終了処理を行います。
		/// </summary>
		private void TerminateInstance()
		{
		}
	}
}
