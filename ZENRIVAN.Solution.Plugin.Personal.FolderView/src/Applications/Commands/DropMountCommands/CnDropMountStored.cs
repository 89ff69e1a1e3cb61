/*
 * Holds the undo/redo state of a drop-mount move: a mount copy that it owns, plus the positions
 * before and after the move.
 */
using ZENRIVAN.General.WinFramework.Applications.UndoRedos ;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents ;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.DropMountCommands
{
	public class CnDropMountStored : AgUndoRedoStored
	{
		#region 非公開フィールド
		private InMount _sourceMount ;
		private int _sourceIndex ;
		private int _destinationIndex ;
		#endregion

		#region 公開進化型構築子
		public CnDropMountStored( ) {
			InitializeInstance( ) ;
		}
		~CnDropMountStored( ){
			Dispose( false ) ;
		}
		#endregion

		#region アクセス調整子
		public InMount SourceMount{
			get{ return(_sourceMount);}
			set{ InMount mount=value;_sourceMount=mount;}
		}
		public int SourceIndex{
			get{ return(_sourceIndex);}
			set{ int index=value;_sourceIndex=index;}
		}
		public int DestinationIndex{
			get{ return(_destinationIndex);}
			set{ int index=value;_destinationIndex=index;}
		}
		#endregion

		#region 非公開進化型メソッド
		/// <summary>
		/// Only an explicit Dispose releases the mount, because the finalizer passes false and
		/// skips TerminateInstance.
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
			_sourceMount = null ;
			// Both indices stay -1 until the drop command records the real positions.
			_sourceIndex = -1 ;
			_destinationIndex = -1 ;
		}
		private void TerminateInstance( ){
			DisposeSourceMount( ) ;
		}
		/// <summary>
		/// Disposes the stored copy when CgInstanceUtil.IsAlived accepts it and clears the field,
		/// so later access sees null.
		/// </summary>
		private void DisposeSourceMount( ) {
			if ( ZENRIVAN.General.ComFramework.Utils.CgInstanceUtil.IsAlived( _sourceMount ) ) _sourceMount.Dispose( ) ;
			_sourceMount = null ;
		}
		#endregion
	}
}
