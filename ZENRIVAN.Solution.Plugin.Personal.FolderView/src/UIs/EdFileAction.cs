/*
 * Lists three file-view actions: selection change, directory move and refresh.
 */
namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
	public enum EdFileAction {
		SelectionItemChanged = 0,
		DirectoryMoved = 1,
		Refresh = 2,
	}
}
