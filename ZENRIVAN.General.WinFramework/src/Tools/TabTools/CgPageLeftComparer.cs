using System.Collections.Generic;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
	/// <summary>
	/// Orders pages by their left edge, for the binary search in AgPageCollection.GetIndexAtLeft.
	/// </summary>
	public class CgPageLeftComparer
		   : IComparer<IgPage>
	{
		public CgPageLeftComparer()
		{
		}

		~CgPageLeftComparer()
		{
		}

		public int Compare(IgPage x, IgPage y)
		{
			return x.Left.CompareTo(y.Left);
		}
	}
}
