/*
 * Renames a mount with undo and redo, keeping the mount tree view and the folder view document in
 * step. The tree view's RenameMountData supplies the old and new names. Execution copies them into
 * a CnRenameMountStored, and undo and redo rely only on that copy.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.Applications.Commands;

using ZENRIVAN.Solution.Common.Framework.Applications.Commands;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RenameMountCommands{
	public class CnRenameMountCommand : AcCommand{
		#region 非公開静的定数
		private const string _FORMAT_UNDOREDO = "\"{0}\" マウント名変更" ;
		#endregion

		#region 公開進化型構築子
		public CnRenameMountCommand() : base(){
			InitializeInstance( ) ;
		}
		~CnRenameMountCommand( ){
			Dispose( false ) ;
		}
		#endregion

		#region 非公開進化型メソッド
		protected override void DisposeCore( bool disposing ){
			if( disposing ){
				TerminateInstance( ) ;
			}
			base.DisposeCore( disposing ) ;
		}
		private InFolderViewDocument Document {
			get {
				IgCommandArgs baseCommandArgs = base.CommandRequest.CommandArgs ;
                IgCommandDocumentArgs commandArgs = ( IgCommandDocumentArgs )baseCommandArgs ;
                return ( InFolderViewDocument )commandArgs.Document ;
			}
		}
		private CnMountTreeView Executant{
			get {
				return ( CnMountTreeView )base.CommandRequest.Executant ;
			}
		}
		private CnRenameMountStored Stored{
			get {
				return ( CnRenameMountStored )this.UndoRedoStored ;
			}
		}
		/// <summary>
		/// Execution renames only the document and never calls the tree view's RenameMount, while
		/// undo and redo rename both.
		/// </summary>
		protected override void RunExecutionCore(){
			CnRenameMountData renameMountData = this.Executant.RenameMountData;
			string beforeName = renameMountData.BeforeName;
			string afterName = renameMountData.AfterName;
			this.Document.Mounts.Rename( beforeName, afterName );
			// With the names Docs and Work, the {0} slot receives Docs→Work.
			base.UndoRedoText = string.Format( _FORMAT_UNDOREDO, beforeName+"→"+afterName );
			this.Stored.BeforeName = beforeName;
			this.Stored.AfterName = afterName;
		}
		protected override void RunUndoCore(){
			string beforeName = this.Stored.BeforeName;
			string afterName = this.Stored.AfterName;
			// Swapping the arguments reverses the rename from afterName back to beforeName, first
			// in the tree and then in the document.
			this.Executant.RenameMount( afterName, beforeName );
			this.Document.Mounts.Rename( afterName, beforeName );
		}
		protected override void RunRedoCore(){
			string beforeName = this.Stored.BeforeName;
			string afterName = this.Stored.AfterName;
			// Redo repeats the original rename in the tree as well as in the document.
			this.Executant.RenameMount( beforeName, afterName );
			this.Document.Mounts.Rename( beforeName, afterName );
		}
		#endregion

		#region 非公開メソッド
		/// <summary>
		/// Marks the command as undoable and creates its state holder before any Run method reads
		/// Stored.
		/// </summary>
		private void InitializeInstance() {
			base.CanUndoRedo = true ;
			base.UndoRedoStored = new CnRenameMountStored() ;
		}
		private void TerminateInstance(){
			// 処理なし。
		}
		#endregion
	}
}
