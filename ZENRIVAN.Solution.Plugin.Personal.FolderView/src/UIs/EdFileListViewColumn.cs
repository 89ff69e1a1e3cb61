/*
 * File list columns, where each value is used as a SubItems index.
 */
namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
	public enum EdFileListViewColumn {
		Name = 0,
		Size = 1,
		LastUpdateTime = 2,
	}
}
