/*
 * Tells the command framework whether a request can be served by CnAddMountCommand, whose type is
 * passed to the base builder.
 */
using System;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs;
using ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Commands.AddMountCommands{
	public class CnAddMountCommandBuilder : AgCommandBuilder{
		#region 非公開静的属性
		private static readonly Type __TYPE = typeof( CnAddMountCommand );
		#endregion

		#region 公開進化型構築子
		public CnAddMountCommandBuilder() : base( __TYPE ){
			// 処理なし。
		}

		~CnAddMountCommandBuilder(){
			// 処理なし。
		}
		#endregion

		#region 公開進化型メソッド
		/// <summary>
		/// Accepts only when every check passes: a CnMountTreeView executant, a matching command
		/// type, document arguments that are present, and exactly one document. The command's
		/// Executant and Document casts rely on these same conditions.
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
			// Because the count must be exactly one, the loop examines a single document and
			// rejects it unless it is an InFolderViewDocument that CgInstanceUtil.IsAlived
			// accepts.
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
