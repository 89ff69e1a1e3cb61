/*
 * Moves a mount to a new position after a drag and drop in the mount tree view, applying the move
 * to the tree and then to the folder view document. Execution copies the dragged mount and both
 * indices from the tree view's DropMountData into a CnDropMountStored, and undo and redo work only
 * from that copy. Redo replays the move to the stored destination, while undo chooses among three
 * ways back depending on the drag direction.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.Applications.Commands;

using ZENRIVAN.Solution.Common.Framework.Applications.Commands;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.DropMountCommands{
	public class CnDropMountCommand : AcCommand{
		#region 非公開静的定数
		private const string _FORMAT_UNDOREDO = "\"{0}\" マウント移動" ;
		#endregion

		#region 公開進化型構築子
		public CnDropMountCommand() : base(){
			InitializeInstance( ) ;
		}
		~CnDropMountCommand( ){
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
		private CnDropMountStored Stored{
			get {
				return ( CnDropMountStored )this.UndoRedoStored ;
			}
		}
		protected override void RunExecutionCore(){
			CnDropMountData dropMountData = this.Executant.DropMountData;
			string name = dropMountData.SourceMount.Name;
			string path = dropMountData.SourceMount.Path;
			int sourceIndex = dropMountData.SourceIndex;
			int destinationIndex = dropMountData.DestinationIndex;
			this.Executant.MoveMount( destinationIndex, name, path );
			this.Document.Mounts.Move( destinationIndex, name );
			base.UndoRedoText = string.Format( _FORMAT_UNDOREDO, name );
			// A clone is kept instead of the tree's own mount object, because CnDropMountStored
			// disposes its mount.
			this.Stored.SourceMount = ( InMount )dropMountData.SourceMount.Clone();
			this.Stored.SourceIndex = sourceIndex;
			this.Stored.DestinationIndex = destinationIndex;
		}
		protected override void RunUndoCore(){
			InMount sourceMount = this.Stored.SourceMount;
			string name = sourceMount.Name;
			string path = sourceMount.Path;
			int sourceIndex = this.Stored.SourceIndex;
			int destinationIndex = this.Stored.DestinationIndex;
			// If the mount was dragged toward the end, moving it back to sourceIndex restores the
			// order. If it was dragged toward the front, it goes to sourceIndex+1, or it is
			// removed and appended when sourceIndex+1 would pass the last node. With five nodes,
			// source 4 and destination 1 re-appends the mount, while source 2 and destination 0
			// moves it to 3.
			if ( sourceIndex < destinationIndex ) {
				this.Executant.MoveMount( sourceIndex, name, path );
			}
			else if ( sourceIndex >= this.Executant.MountNodeCount-1 ) {
				this.Executant.RemoveMount( name );
				this.Executant.AddMount( name, path );
			}
			else {
				this.Executant.MoveMount( sourceIndex+1, name, path );
			}
			// The document repeats the same three cases, using its own mount count instead of the
			// tree's node count.
			if ( sourceIndex < destinationIndex ) {
				this.Document.Mounts.Move( sourceIndex, name );
			}
			else if ( sourceIndex >= this.Document.Mounts.Count-1 ) {
				this.Document.Mounts.Remove( name );
				// A fresh clone is added so that the stored mount stays owned by the stored state.
				this.Document.Mounts.Add( ( InMount )sourceMount.Clone() );
			}
			else {
				this.Document.Mounts.Move( sourceIndex+1, name );
			}
		}
		protected override void RunRedoCore(){
			InMount sourceMount = this.Stored.SourceMount;
			string name = sourceMount.Name;
			string path = sourceMount.Path;
			int sourceIndex = this.Stored.SourceIndex;
			int destinationIndex = this.Stored.DestinationIndex;
			this.Executant.MoveMount( destinationIndex, name, path );
			this.Document.Mounts.Move( destinationIndex, name );
		}
		#endregion
		#region 非公開メソッド
		private void InitializeInstance() {
			base.CanUndoRedo = true ;
			base.UndoRedoStored = new CnDropMountStored() ;
		}
		private void TerminateInstance(){
			// 処理なし。
		}
		#endregion
	}
}
