/*
 * Decides whether a request is routed to CnBeginRenameMountCommand, the type handed to the base
 * builder. The checks are the same as those of the add and rename builders.
 */
using System;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.BeginRenameMountCommands{
	public class CnBeginRenameMountCommandBuilder : AgCommandBuilder{
		#region 非公開静的属性
		private static readonly Type __TYPE = typeof( CnBeginRenameMountCommand );
		#endregion

		#region 公開進化型構築子
		public CnBeginRenameMountCommandBuilder() : base( __TYPE ){
			// 処理なし。
		}

		~CnBeginRenameMountCommandBuilder(){
			// 処理なし。
		}
		#endregion

		#region 公開進化型メソッド
		/// <summary>
		/// Returns false at the first failing check. The executant must be a CnMountTreeView, the
		/// command type must equal this builder's CommandType, and the arguments must be
		/// IgCommandDocumentArgs that hold a document.
		/// </summary>
		public override bool CanHandle( IgCommandRequest commandRequest ){
			IgCommandRequest iCommandRequest = commandRequest ;
			
			/*---------------------------------------------------------------------
			 * 通常チェック
			 *-------------------------------------------------------------------*/
			if ( ! ( iCommandRequest.Executant is CnMountTreeView ) )
				return false ;
			if ( ! iCommandRequest.CommandType.Equals( CommandType ) )
				return false ;
			IgCommandDocumentArgs iCommandDocumentArgs = iCommandRequest.CommandArgs as IgCommandDocumentArgs ;
			if ( CgInstanceUtil.IsNull( iCommandDocumentArgs ) )
				return false ;
			if ( ! iCommandDocumentArgs.HasDocument )
				return false ;
			// Only one document is allowed, so the loop below tests just that one and rejects
			// anything that is not an InFolderViewDocument accepted by CgInstanceUtil.IsAlived.
			if ( iCommandDocumentArgs.Documents.Count != 1 )
				return false ;
			foreach ( IgDocument document in iCommandDocumentArgs.Documents ){
				InFolderViewDocument folderViewDocument = document as InFolderViewDocument ;
				if ( ! CgInstanceUtil.IsAlived( folderViewDocument ) )
					return false ;
			}
			return true ;
		}
		#endregion
	}
}
