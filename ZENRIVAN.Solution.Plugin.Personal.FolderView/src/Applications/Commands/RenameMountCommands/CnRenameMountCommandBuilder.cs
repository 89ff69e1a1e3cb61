/*
 * Gates CnRenameMountCommand, whose type is passed to the base builder, by checking each request
 * before the command runs.
 */
using System;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.RenameMountCommands{
	public class CnRenameMountCommandBuilder : AgCommandBuilder{
		#region 非公開静的属性
		private static readonly Type __TYPE = typeof( CnRenameMountCommand );
		#endregion

		#region 公開進化型構築子
		public CnRenameMountCommandBuilder() : base( __TYPE ){
			// 処理なし。
		}

		~CnRenameMountCommandBuilder(){
			// 処理なし。
		}
		#endregion

		#region 公開進化型メソッド
		/// <summary>
		/// Each check returns false on failure. All of them must pass for the command's direct
		/// casts of the executant to CnMountTreeView and of the document to InFolderViewDocument to
		/// hold.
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
			// Requests with zero documents or with several are refused, so the loop below inspects
			// one document and requires it to be an InFolderViewDocument that
			// CgInstanceUtil.IsAlived accepts.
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
