/*
 * List of tab navigators that can enable or disable all navigators facing one direction, mark one
 * navigator as hovered, and find which navigator's shape contains a point.
 */
using System.Drawing;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
	public abstract class AgNavigatorCollection
		   : AgList <IgNavigator>
		   , IgNavigatorCollection
	{
		protected AgNavigatorCollection()
		{
			InitializeInstance();
		}

		~AgNavigatorCollection()
		{
		}

		/// <summary>
		/// Only navigators whose direction is Left change; the rest keep their enabled state.
		/// </summary>
		public void EnabledLeft(bool enabled)
		{
			foreach (IgNavigator navigator in InnerList)
			{
				if (navigator.NavigatorDirection == EgNavigatorDirection.Left)
				{
					navigator.Enabled = enabled;
				}
			}
		}
		public void EnabledRight(bool enabled)
		{
			foreach (IgNavigator navigator in InnerList)
			{
				if (navigator.NavigatorDirection == EgNavigatorDirection.Right)
				{
					navigator.Enabled = enabled;
				}
			}
		}

		/// <summary>
		/// Sets hover on the items equal to navigator and clears it on all the others, so at most
		/// the matching items show as hovered.
		/// </summary>
		public void Hovered(IgNavigator navigator)
		{
			foreach (IgNavigator item in InnerList)
			{
				if (item.Equals(navigator))
				{
					item.IsHover = true;
				}
				else
				{
					item.IsHover = false;
				}
			}
		}

		/// <summary>
		/// Returns the index of the first navigator whose shape contains the point, or -1 when none
		/// does.
		/// </summary>
		public int GetIndexAtPoint(Point point)
		{
			for (int i = 0; i < Count; i++)
			{
				IgNavigator navigator = this[i];

				if (navigator.ContainsPointInShape(point))
				{
					return i;
				}
			}

			return -1;
		}

		void InitializeInstance()
		{
		}
	}
}
