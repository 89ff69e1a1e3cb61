/*
 * Document contract for the folder view, adding access to its mount collection.
 */
using ZENRIVAN.Solution.Common.Framework.Applications.Documents ;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
	public interface InFolderViewDocument : IcDocument {
		#region プロパティ
		InMountCollection Mounts {get;}
		#endregion
	}
}
