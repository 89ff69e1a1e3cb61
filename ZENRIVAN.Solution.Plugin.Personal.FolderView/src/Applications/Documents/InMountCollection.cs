/*
 * A list of mounts that also works by name: listing the names, testing membership, and removing,
 * moving or renaming one mount.
 */
using System.Collections.Generic;

using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics ;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
	public interface InMountCollection : IgList<InMount> {
		#region プロパティ
		List<string> Names {get;}
		#endregion

		#region メソッド
		bool Contains( string name );
		int Remove( string name );
		void Move( int index, string name );
		void Rename( string beforeName, string afterName );
		#endregion
	}
}
