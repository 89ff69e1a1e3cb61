/*
 * Ends the application in three stages that the base terminator calls in turn. TerminateBegin lets
 * termination go on without doing any work. TerminateCore saves all configurations through the
 * global configuration manager. TerminateEnd then empties the global tab, undo/redo, document, log
 * and configuration managers. Each stage returns true.
 */
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.ComFramework.Loggers;
using ZENRIVAN.General.WinFramework.Applications;
using ZENRIVAN.General.WinFramework.Applications.Controllers;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.Tools.TabTools;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Controllers {
	/// <summary>
	/// <para>クラス名     : CcTerminater</para>
	/// <para>サマリ説明   : CcTerminaterクラスは、アプリケーションの終了機能を提供します。</para>
	/// </summary>
	public class CcTerminater : AgTerminater {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CcTerminater() {
			this.InitializeInstance();
		}
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcTerminater() {
		}
		/// <summary>
		/// アプリケーションの終了を開始します。
		/// </summary>
		/// <returns>アプリケーションの終了を継続するならtrue。そうでないならfalse。</returns>
		public override bool TerminateBegin() {
			
			return true;
		}
		/// <summary>
		/// アプリケーションの終了処理として設定を保存します。
		/// </summary>
		/// <returns>アプリケーションの終了を継続するならtrue。そうでないならfalse。</returns>
		public override bool TerminateCore() {
			IgConfigurationManager configurationManager = CgConfigurationManager.Global;
			
			// Saving happens here, before TerminateEnd empties the configuration manager, so the
			// configurations are written while the manager still holds them.
			configurationManager.SaveAll();
			
			return true;
		}
		/// <summary>
		/// アプリケーションの終了を終了します。
		/// </summary>
		/// <returns>アプリケーションの終了を成功したならばtrue</returns>
		public override bool TerminateEnd() {
			CgTabManager.Global.RemoveAllTab();
			
			CgUndoRedoManager    .Global.RemoveAll();
			CgDocumentManager    .Global.RemoveAll();
			CgLogManager         .Global.RemoveAll();
			// The configuration manager is emptied last, after the save in TerminateCore has
			// already run.
			CgConfigurationManager.Global.RemoveAll();
			
			return true;
		}
		
		private void InitializeInstance() {
		}
	}
}
