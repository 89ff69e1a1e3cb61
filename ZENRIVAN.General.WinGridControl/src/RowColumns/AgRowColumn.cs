/*
 * Shared base for grid rows and columns. It keeps the owning grid panel and two sets of position
 * values, one for print and one for display. Each read and write picks between them by asking the
 * panel whether it is printing. It also keeps resize and select flags, where turning select off
 * clears the selection through the subclass's IsSelected. The copy constructor copies every field,
 * including the panel reference.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinGridControl.Panels;


namespace ZENRIVAN.General.WinGridControl.RowColumns
{
	[Serializable()]
	public abstract class AgRowColumn: AgDisposable, IgRowColumn
	{
		#region Fields

		/// <summary>
		/// The panel is not serialized, so after deserialization it is null until OwnerGridPanel is
		/// set, and IsPrint then reads as false.
		/// </summary>
		[NonSerialized()]
		private IgGridPanel				_ownerGridPanel;

		private int						_topP;
		private int						_topD;

		private int						_leftP;
		private int						_leftD;

		private bool					_canResize;
		private bool					_canSelect;

		#endregion

		#region Constructors and Destructor

		protected AgRowColumn(IgGridPanel ownerGridPanel)
		{
			InitializeInstance(ownerGridPanel);
		}
		protected AgRowColumn(AgRowColumn source)
		{
			CloneInstance(source);
		}
		~AgRowColumn()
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

		// IgRowColumn

		#region Abstract Properties (IgRowColumn)

		public abstract bool IsVisibled
		{get; set;}
		public abstract bool IsSelected
		{get; set;}
		
		#endregion

		#region Abstract Methods (IgRowColumn)

		public abstract object Clone();

		#endregion

		#region Properties

		public IgGridPanel OwnerGridPanel
		{
			get { return _ownerGridPanel; }
			set
			{
				IgGridPanel ownerGridPanel = value;

				_ownerGridPanel = ownerGridPanel;
			}
		}
		public bool IsValidOwnerGridPanel
		{
			get { return !CgInstanceUtil.IsNull(_ownerGridPanel); }
		}

		public int Top
		{
			get
			{
				// Example: while the panel prints, setting Top to 40 writes only _topP. Once
				// printing ends, Top returns the display value _topD again, unchanged.
				if (!IsPrint)
				{
					return _topD;
				}

				return _topP;
			}
			set
			{
				int top = value;

				if (IsPrint)
				{
					_topP = top;
					return;
				}

				_topD = top;
			}
		}
		public int Left
		{
			get
			{
				if (!IsPrint)
				{
					return _leftD;
				}

				return _leftP;
			}
			set
			{
				int left = value;

				if (IsPrint)
				{
					_leftP = left;
					return;
				}

				_leftD = left;
			}
		}

		public bool CanResize
		{
			get { return _canResize; }
			set
			{
				bool canResize = value;

				if (canResize != _canResize)
				{
					_canResize = canResize;
				}
			}
		}
		public bool CanSelect
		{
			get { return _canSelect; }
			set
			{
				bool canSelect = value;

				if (canSelect != _canSelect)
				{
					_canSelect = canSelect;

					// Clearing CanSelect also deselects, so nothing stays selected while selection
					// is disabled. An unchanged value does nothing.
					if (!canSelect)
					{
						IsSelected = false;
					}
				}
			}
		}

		protected bool IsPrint
		{
			// With no panel this is false, so positions fall back to the display fields.
			get { return IsValidOwnerGridPanel && OwnerGridPanel.IsPrint; }
		}

		#endregion

		#region Other Methods

		private void InitializeInstance(IgGridPanel ownerGridPanel)
		{
			_ownerGridPanel = ownerGridPanel;

			_topP = 0;
			_topD = 0;

			_leftP = 0;
			_leftD = 0;

			_canResize	= true;
			_canSelect	= true;
		}
		private void CloneInstance(AgRowColumn source)
		{
			_ownerGridPanel = source._ownerGridPanel;

			_topP = source._topP;
			_topD = source._topD;

			_leftP = source._leftP;
			_leftD = source._leftD;

			_canResize	= source._canResize;
			_canSelect	= source._canSelect;
		}
		private void TerminateInstance()
		{
			_ownerGridPanel = null;
		}

		#endregion
	}
}
