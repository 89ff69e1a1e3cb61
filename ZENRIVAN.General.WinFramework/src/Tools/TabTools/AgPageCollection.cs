/*
 * List of tab pages kept in left-to-right order. The list lays the pages out in a row with a
 * 2-pixel gap, raising the active page 2 pixels above the others. It also finds pages by target
 * and finds which page lies at a horizontal position. Left and Top come from the first page and
 * Right and Bottom from the last, and they are all 0 when the list is empty.
 */
using System.Drawing;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
	public abstract class AgPageCollection
		   : AgList <IgPage>
		   , IgPageCollection
	{
		protected AgPageCollection()
		{
			InitializeInstance();
		}

		~AgPageCollection()
		{
		}

		public float Left
		{
			get
			{
				if (Count > 0)
				{
					return this[0].Left;
				}

				return 0;
			}
		}
		public float Top
		{
			get
			{
				if (Count > 0)
				{
					return this[0].Top;
				}

				return 0;
			}
		}
		public float Right
		{
			get
			{
				if (Count > 0)
				{
					return this[Count - 1].Right;
				}

				return 0;
			}
		}
		public float Bottom
		{
			get
			{
				if (Count > 0)
				{
					return this[Count - 1].Bottom;
				}

				return 0;
			}
		}

		/// <summary>
		/// Returns the first page whose target equals target, or null.
		/// </summary>
		public IgPage GetPageByTarget(IgTabable target)
		{
			foreach (IgPage Page in InnerList)
			{
				if (target.Equals(Page.Target))
				{
					return Page;
				}
			}

			return null;
		}

		public bool ExistsTarget(IgTabable target)
		{
			foreach (IgPage Page in InnerList)
			{
				if (target.Equals(Page.Target))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Every page is updated, so only pages whose target equals target stay active.
		/// </summary>
		public void ActivatePage(IgTabable target)
		{
			foreach (IgPage page in InnerList)
			{
				if (target.Equals(page.Target))
				{
					page.IsActived = true;
				}
				else
				{
					page.IsActived = false;
				}
			}
		}
		/// <summary>
		/// Pages before startPageNo collapse to zero so they are not drawn. From startPageNo on,
		/// each page is measured and placed after the one before it. An inactive page sits 2 pixels
		/// lower, and it also gets a 2-pixel gap unless it follows the active page. Example,
		/// assuming Right is Left plus the computed width: widths 50, 60 and 40 with the second
		/// page active give lefts 0, 50 and 110; with no active page they give 0, 52 and 114.
		/// </summary>
		public void CalculatePosition(Graphics	graphics,
									  int		startPageNo,
									  float		top,
									  float		bottom)
		{
			Graphics graphic = graphics;

			bool isExistActivedPage	= false;
			// Starting at -2 makes the first inactive page land at 0 after the 2-pixel gap, and
			// the clamp below does the same for an active first page.
			float nextLeft			= -2.0f;

			for (int i = 0; i < Count; i++)
			{
				IgPage page = this[i];

				if (i >= startPageNo)
				{
					page.CalculateWidth(graphic);

					if (page.IsActived)
					{
						nextLeft = nextLeft < 0 ? 0 : nextLeft;

						page.Left	= nextLeft;
						page.Top	= top;
					}
					else if (isExistActivedPage)
					{
						page.Left		= nextLeft;
						page.Top		= top + 2;
					}
					else
					{
						page.Left		= nextLeft + 2.0f;
						page.Top		= top + 2;
					}

					page.Bottom = bottom;
					
					nextLeft				= page.Right;
					isExistActivedPage		= page.IsActived;
				}
				else
				{
					page.Left	= 0;
					page.Top	= 0;
					page.Bottom = 0;
				}
			}
		}

		/// <summary>
		/// Relies on the list being sorted by the comparer that BinarySearch uses. On an exact
		/// match that index is returned. Otherwise the complement gives the insertion point, and
		/// the page just before it is the one that covers the position; for example, pages at lefts
		/// 0, 52 and 114 and a probe at 80 give insertion point 2, so the result is 1. A position
		/// before the first page, or outside the Left to Right span, returns -1.
		/// </summary>
		public int GetIndexAtLeft(IgPage page)
		{
			int index = InnerList.BinarySearch(page,
											   new CgPageLeftComparer());
			int returnIndex = -1;

			if (index >= 0)
			{
				returnIndex = index;
			}
			else
			{
				index = ~index;

				if (index <= 0)
				{
					returnIndex = -1;
				}
				else if (index <= Count)
				{
					returnIndex = index - 1;
				}
				else
				{
					returnIndex = -1;
				}
			}

			if (returnIndex >= 0)
			{
				if (page.Left < Left || Right < page.Left)
				{
					returnIndex = -1;
				}
			}

			return returnIndex;
		}

		void InitializeInstance()
		{
		}
	}
}
