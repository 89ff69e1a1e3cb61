/*
 * Loads a folder view document from an XML file, starting from the path stored in the folder view
 * configuration. LoadDocumentFile reads the header through the base loader and then reads each
 * mount element into the document's collection. A mount without a name or a valid path fails the
 * whole load and the document is disposed. A repeated mount name is dropped and loading goes on.
 */
using System;
using System.Xml;

using ZENRIVAN.General.ComFramework.Files ;
using ZENRIVAN.General.ComFramework.Utils ;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

using ZENRIVAN.Solution.Common.Framework.Definitions ;
using ZENRIVAN.Solution.Common.Framework.Configurations ;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews ;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents ;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
	public class CnFolderViewDocumentLoader : AcDocumentLoader {
		#region 公開進化型構築子
		public CnFolderViewDocumentLoader( ) {
			this.InitializeInstance( ) ;
		}
		~CnFolderViewDocumentLoader() {
			base.Dispose( false ) ;
		}
		#endregion

		#region 非公開オーバーライド型プロパティ
		protected override string Name {
			get { return ( "フォルダビュー" ) ; }
		}
		protected override string FileDialogText {
			get { return ( "フォルダビューを開く" ) ; }
		}
		#endregion
        
		#region 非公開進化型メソッド
		protected override void DisposeCore(bool disposing){
			if ( disposing ){
				this.TerminateInstance( ) ;
			}
			base.DisposeCore( disposing ) ;
		}
		protected override void RegistExtensions(){
			// The first two entries of the filter constant are the pair registered with
			// AddExtension.
			base.AddExtension( CcConstUtil.FOLDER_VIEW_DOCUMENT_FILE_DIALOG_FILTER[0], CcConstUtil.FOLDER_VIEW_DOCUMENT_FILE_DIALOG_FILTER[1] );
		}
		#endregion

		#region 非公開オーバーライド型メソッド
		protected override void LoadBegin(){
			IcFolderViewConfiguration configuration = CcConfigurationUtil.FolderView;
			base.Path = configuration.DocumentSection.Path;
		}
		protected override IcDocument LoadDocumentFile( ) {
			InFolderViewDocument document = new CnFolderViewDocument() ;
			bool result = base.LoadHeader( document );
			if( result ) result = this.LoadMounts( document.Mounts );
			// On failure the partly filled document is disposed and null is returned.
			if( ! result ) { document.Dispose() ; document=null; }
			return ( document ) ;
		}
		#endregion

		#region 非公開メソッド
		private void InitializeInstance( ){
			// 処理なし。
		}
		private void TerminateInstance( ){
			// 処理なし。
		}

		private bool LoadMounts( InMountCollection mounts ){
			string xPath = string.Format( "/{0}/{1}/{2}/{3}", new object[] { "Document", "Data", "Mounts", "Mount" } );
			XmlNodeList mountNodes = this.XmlOperator.GetNodes( xPath );
			// A null node list counts as zero mounts, which gives an empty collection and success.
			int numberOfmounts = CgInstanceUtil.IsNull( mountNodes ) ? 0 : mountNodes.Count ;
			for ( int index=0; index<numberOfmounts; index++) {
				InMount mount = new CnMount();
				bool isLoaded = this.LoadMount( mountNodes.Item(index), mount );
				if( isLoaded ){
					// The first occurrence wins: a later mount with the same name is disposed and
					// skipped without failing the load.
					if ( ! mounts.Contains( mount.Name ) )
						mounts.Add( mount );
					else {
						mount.Dispose(); mount=null;
					}
				}
				else {
					// No progress is reported for the failing node because the method returns
					// here.
					mount.Dispose(); mount=null;
					return false ;
				}
				this.UpdateProgress( this.GetProgress( 1, numberOfmounts, index+1 ) ) ;
			}
			return true ;
		}
		private bool LoadMount( XmlNode mountNode, InMount mount ){
			string xPath = null;
			string value = null;
			xPath = "@name" ;
			value = this.XmlOperator.GetValue( mountNode, xPath );
			if ( CgStringUtil.IsNE( value ) )
				return false ;
			mount.Name = value;
			xPath = "@path" ;
			value = this.XmlOperator.GetValue( mountNode, xPath );
			// The name is already assigned when the path check fails, but the caller disposes that
			// mount.
			if ( ! CgFileUtil.IsValidPath( value ) ) return false ;
			mount.Path = value;
			return true ;
		}
		#endregion
	}
}
