/*
 * Event arguments for mount events that expose a read-only directory string.
 */
using System;

using ZENRIVAN.General.WinFramework.Events;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.UIs
{
	public interface IdMountEventArgs : IgEventArgs
	{
		#region 公開型参照プロパティ
		String Directory {get;}
		#endregion
	}
}
