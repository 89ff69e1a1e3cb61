/*
 * Adds a named folder mount chosen in a dialog to both the mount tree view and the folder view
 * document, with undo and redo. The executant and document come from casts on the command request,
 * so they are valid only when the builder's CanHandle checks have passed. Execution keeps a clone
 * of the new mount in the CnAddMountStored created at construction. Undo removes that name from
 * the tree and then from the document, and redo re-adds it from the stored name and path.
 */
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

using ZENRIVAN.General.WinFramework.Applications.Commands;

using ZENRIVAN.General.ComFramework.Utils ;

using ZENRIVAN.Solution.Common.Framework.Applications.Commands;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.AddMountCommands{
	public class CnAddMountCommand : AcCommand{
		#region 非公開静的定数
		/// <summary>
		/// Undo/redo caption template, where {0} is the mount name.
		/// </summary>
		private const string _FORMAT_UNDOREDO = "\"{0}\" マウント追加" ;
		#endregion

		#region 公開進化型構築子
		public CnAddMountCommand() : base(){
			InitializeInstance( ) ;
		}
		
		~CnAddMountCommand(){
			Dispose( false ) ;
		}
		#endregion

		#region 非公開進化型メソッド
		protected override void DisposeCore( bool disposing ){
			if( disposing ){
				TerminateInstance( ) ;
			}
			base.DisposeCore( disposing) ;
		}

		private InFolderViewDocument Document {
			get {
				IgCommandArgs baseCommandArgs = base.CommandRequest.CommandArgs ;
                IgCommandDocumentArgs commandArgs = ( IgCommandDocumentArgs )baseCommandArgs ;
                return ( InFolderViewDocument )commandArgs.Document ;
			}
		}
		private CnMountTreeView Executant {
			get {
				return ( CnMountTreeView )base.CommandRequest.Executant ;
			}
		}
		private Form ExecutantOwnerForm {
			get {
				return this.Executant.OwnerMdiChildForm.AsForm ;
			}
		}
		private CnAddMountStored Stored {
			get {
				return ( CnAddMountStored )this.UndoRedoStored ;
			}
		}
		#endregion

		#region 非公開オーバーライドメソッド
		protected override void RunExecutionCore(){
			using ( CnAddMountForm form = new CnAddMountForm() ){
				form.ExistingMountNames = this.Document.Mounts.Names;
				DialogResult result = base.ShowDialog( this.ExecutantOwnerForm, form );
				// Any result other than OK leaves the tree, the document, the caption and the
				// stored mount untouched.
				if ( result == DialogResult.OK ){
					string name = form.MountName;
					string folder = form.MountFolder;
					this.AddMountToUI( name, folder );
					InMount addedMount = this.AddMountToDocument( name, folder );
					base.UndoRedoText = string.Format( _FORMAT_UNDOREDO, name );
					// A clone is stored instead of the document's own instance, because
					// CnAddMountStored disposes its mount when it is disposed.
					this.Stored.Mount = ( InMount )addedMount.Clone();
				}
			}
		}
		protected override void RunUndoCore(){
			string name = this.Stored.Mount.Name;
			this.Executant.RemoveMount( name );
			this.Document.Mounts.Remove( name );
		}
		protected override void RunRedoCore(){
			string name = this.Stored.Mount.Name;
			string path = this.Stored.Mount.Path;
			this.AddMountToUI( name, path );
			this.AddMountToDocument( name, path );
		}
		#endregion

		#region 非公開メソッド
		private void InitializeInstance() {
			base.CanUndoRedo = true ;
			base.UndoRedoStored = new CnAddMountStored() ;
		}
		private void TerminateInstance(){
			// 処理なし。
		}

		/// <summary>
		/// Shared by execution and redo: adds the node, then expands the tree's root node.
		/// </summary>
		private void AddMountToUI( string name, string path ){
			this.Executant.AddMount( name, path );
			this.Executant.ExpandRootNode();
		}
		/// <summary>
		/// Each call creates a fresh CnMount, so redo adds a new instance rather than the stored
		/// clone.
		/// </summary>
		private InMount AddMountToDocument( string name, string path ){
            InMount addedMount = new CnMount();
            addedMount.Name = name;
            addedMount.Path = path;
			this.Document.Mounts.Add( addedMount );
			return addedMount;
		}
		#endregion
	}
}
