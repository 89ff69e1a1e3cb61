/*
 * Keeps the undo/redo state of an add-mount command: one mount copy that this object owns and
 * releases on Dispose.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos ;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents ;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.AddMountCommands
{
	public class CnAddMountStored : AgUndoRedoStored
	{
		#region 非公開フィールド
		private InMount _mount ;
		#endregion

		#region 公開進化型構築子
		public CnAddMountStored( ) {
			InitializeInstance( ) ;
		}
		~CnAddMountStored( ){
			Dispose( false ) ;
		}
		#endregion

		#region アクセス調整子
		public InMount Mount{
			get{ return(_mount);}
			set{ InMount mount=value;_mount=mount;}
		}
		#endregion

		#region 非公開進化型メソッド
		/// <summary>
		/// The finalizer passes false, so only an explicit Dispose releases the stored mount.
		/// </summary>
		protected override void DisposeCore( bool disposing ){
			if( disposing ){
				TerminateInstance( ) ;
			}
			base.DisposeCore( disposing ) ;
		}
		#endregion

		#region 非公開メソッド
		private void InitializeInstance( ){
			_mount = null ;
		}
		private void TerminateInstance( ){
			DisposeMount( ) ;
		}
		/// <summary>
		/// Disposes the held mount when CgInstanceUtil.IsAlived accepts it, then clears the field
		/// either way.
		/// </summary>
		private void DisposeMount( ) {
			if ( ZENRIVAN.General.ComFramework.Utils.CgInstanceUtil.IsAlived( _mount ) ) _mount.Dispose( ) ;
			_mount = null ;
		}
		#endregion
	}
}
