/*
 * Base column that adds display and print widths, a derived Right edge and index lookups to the
 * shared row/column base. Its index comes from a search of the owning panel's column list. Any
 * width change calls that list's CalculateLeft with this column's index. Hiding a column stores
 * its width and sets the width to zero, and showing it restores the stored width.
 */
using System;

using ZENRIVAN.General.WinGridControl.Panels;


namespace ZENRIVAN.General.WinGridControl.RowColumns.Columns
{
	[Serializable()]
	public abstract class AgColumn: AgRowColumn, IgColumn
	{
		private const int _DEFAULT_WIDTH = 36;

		#region Fields

		private int			_widthP;
		private int			_widthD;

		private int			_invisibledWidth;

		private bool		_isVisibled;
		private bool		_isSelected;

		#endregion

		#region Constructors and Destructor

		protected AgColumn(IgGridPanel ownerGridPanel)
			:base(ownerGridPanel)
		{
			InitializeInstance();
		}
		protected AgColumn(AgColumn source)
			:base(source)
		{
			CloneInstance(source);
		}
		~AgColumn()
		{
			Dispose(false);
		}

		protected override void DisposeCore(bool disposing)
		{
			// 자식 유형의 고유 자원 할당 해제 코드
			// ------------
			if (disposing)
			{
				TerminateInstance();
			}
			// ------------

			// 부모 유형의 자원 할당 해제 코드
			base.DisposeCore(disposing);
		}

		#endregion

		// IgColumn

		#region Properties (IgColumn)

		public int Index
		{
			// The index is looked up in the panel's column list on every read, so IsFirst, IsLast
			// and the Width setter each search the list.
			get { return OwnerGridPanel.Columns.IndexOf((IgColumn)this); }
		}

		public bool IsFirst
		{
			get { return (Index == 0); }
		}
		public bool IsLast
		{
			get { return (Index == OwnerGridPanel.Columns.Count - 1); }
		}

		public int Width
		{
			get
			{
				if (!IsPrint)
				{
					return _widthD;
				}

				return _widthP;
			}
			set
			{
				int width = value;

				if (IsPrint)
				{
					if (_widthP != width)
					{
						_widthP = width;

						int index = Index;

						// A negative index is taken as the column not being in the panel's list,
						// and CalculateLeft is then skipped.
						if (index >= 0)
						{
							OwnerGridPanel.Columns.CalculateLeft(index);
						}
					}
				}
				else
				{
					if (_widthD != width)
					{
						_widthD = width;

						int index = Index;

						if (index >= 0)
						{
							OwnerGridPanel.Columns.CalculateLeft(index);
						}
					}
				}
			}
		}
		public int Right
		{
			get { return (Left + Width); }
		}

		public override bool IsVisibled
		{
			get { return _isVisibled; }
			set
			{
				bool isVisibled = value;

				if (_isVisibled != isVisibled)
				{
					_isVisibled = isVisibled;

					// Example: hiding a visible column of width 50 stores 50 and sets Width to 0,
					// and showing it sets Width back to 50. Both go through the Width setter, so
					// CalculateLeft runs each time.
					if (_isVisibled)
					{
						Width = _invisibledWidth;
					}
					else
					{
						_invisibledWidth = Width;
						Width = 0;
					}
				}
			}
		}
		public override bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				bool isSelected = value;

				if (isSelected != _isSelected)
				{
					// A request to select is stored as false while CanSelect is off.
					_isSelected = (isSelected && CanSelect);
				}
			}
		}

		#endregion

		#region Other Methods

		private void InitializeInstance()
		{
			_widthP = _DEFAULT_WIDTH;
			_widthD = _DEFAULT_WIDTH;

			_invisibledWidth = _DEFAULT_WIDTH;

			_isVisibled = true;
			_isSelected = false;
		}
		private void CloneInstance(AgColumn source)
		{
			_widthP = source._widthP;
			_widthD = source._widthD;

			_invisibledWidth = source._invisibledWidth;

			_isVisibled = source._isVisibled;
			// A copy always starts unselected, whatever the source's state.
			_isSelected = false;
		}
		private void TerminateInstance()
		{
		}

		#endregion
	}
}
