/*
 * A disposable, cloneable mount with a settable string name and path.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
	public interface InMount : IgDisposable, ICloneable {
		#region プロパティ
		string Name {get;set;}
		string Path {get;set;}
		#endregion
	}
}
