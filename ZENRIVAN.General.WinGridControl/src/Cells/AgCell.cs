using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.Editors;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinFramework.Drawings.Fonts;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.MouseTools;

namespace ZENRIVAN.General.WinGridControl.Cells
{
	/// <summary>
	/// AgCell : Abstract Class Of Cell
	/// </summary>
	[Serializable]
	public abstract class AgCell : AgDisposable, IgCell
	{	
		#region -- Constants --

		#region ++ Constants ++
		/// <summary>
		/// DefaultHeightValue
		/// </summary>
		private const int _DEFAULT_HEIGHT_VALUE = 16;

		/// <summary>
		/// DefaultWidthIndentForDraw
		/// </summary>
		private const int _DEFAULT_WIDTH_INDENT_D = 20;

		/// <summary>
		/// DefaultWidthIndentForPrint
		/// </summary>
		private const int _DEFAULT_WIDTH_INDENT_P = 5;
		#endregion

		#region ++ Readonly Variables ++
		/// <summary>
		/// DefaultColorValue
		/// </summary>
		private readonly Color _DEFAULT_COLOR_VALUE = Color.Black;

		/// <summary>
		/// DefaultColorActiveValue
		/// </summary>
		private readonly Color _DEFAULT_COLOR_ACTIVE_VALUE = Color.Black;

		/// <summary>
		/// DefaultColorSelectValue
		/// </summary>
		private readonly Color _DEFAULT_COLOR_SELECT_VALUE = Color.Black;

		/// <summary>
		/// DefaultColorFill
		/// </summary>
		private readonly Color _DEFAULT_COLOR_FILL = Color.White;

		/// <summary>
		/// DefaultColorActiveFill
		/// </summary>
		private readonly Color _DEFAULT_COLOR_ACTIVE_FILL = Color.FromArgb(182, 202, 234);
		/// <summary>
		/// DefaultColorSelectFill
		/// </summary>
		private readonly Color _DEFAULT_COLOR_SELECT_FILL = Color.FromArgb(201, 216, 239);

		/// <summary>
		/// DefaultEditorType
		/// </summary>
		private readonly Type _DEFAULT_EDITOR_TYPE = typeof(CgTextBoxEditor);
		#endregion
		
		#region ++ Enums ++
		/// <summary>
		/// EgLineType : Enum of LineType
		/// </summary>
		/// <remarks>
		/// <para>Guid : 3ce26f0f-fe6c-4556-9df8-da0e6e843ff1</para>
		/// <para>Date : 2006/Jan/13 Fri</para>
		/// </remarks>
		[Flags]
			protected enum EgLineType : int
		{
			/// <summary>
			/// None
			/// </summary>
			None		= 0x01,

			/// <summary>
			/// Top
			/// </summary>
			Top		    = 0x02,

			/// <summary>
			/// Left
			/// </summary>
			Left		= 0x04,

			/// <summary>
			/// Bottom
			/// </summary>
			Bottom		= 0x08,

			/// <summary>
			/// Right
			/// </summary>
			Right		= 0x10,

			/// <summary>
			/// Vertical
			/// </summary>
			Vertical	= Left | Right,

			/// <summary>
			/// Horizontal
			/// </summary>
			Horizontal	= Top | Bottom,

			/// <summary>
			/// Both
			/// </summary>
			Both		= Vertical | Horizontal,
		}
		#endregion
		
		#endregion
		
		#region -- Member Variable Part --

		#region ++ Field Member Variables ++

		/// <summary>
		/// OwnerRow
		/// </summary>
		[NonSerialized]
		private IgRow _ownerRow = null;

		/// <summary>
		/// OwnerColumn
		/// </summary>
		[NonSerialized]
		private IgColumn _ownerColumn = null;

		/// <summary>
		/// CanExpand
		/// </summary>
		private bool _canExpand = false;

		/// <summary>
		/// Expander
		/// </summary>
		private IgCellExpander _expander = null;

		/// <summary>
		/// IsExpanderShowed
		/// </summary>
		private bool _isExpanderShowed = false;

		/// <summary>
		/// Indent
		/// </summary>
		private int _indent = 0;
		
		/// <summary>
		/// IndentWidthD
		/// </summary>
		private int _indentWidthD = _DEFAULT_WIDTH_INDENT_D;

		/// <summary>
		/// IndentWidthP
		/// </summary>
		private int _indentWidthP = _DEFAULT_WIDTH_INDENT_P;
		
		/// <summary>
		/// Value
		/// </summary>
		private object _value = "";
		
		/// <summary>
		/// IsEnableValueChangedEvent
		/// </summary>
		private bool _isEnableValueChangedEvent = true;

		/// <summary>
		/// OnCellValueChanged
		/// </summary>
		[NonSerialized]
		private GeneralHandler<IgCellValueChangedEventArgs> _valueChangedEvent = null;
			
		/// <summary>
		/// ValueAlignment
		/// </summary>
		private ContentAlignment _valueAlignment = ContentAlignment.MiddleCenter;
		
		/// <summary>
		/// ValueColor
		/// </summary>
		private Color _valueColor;

		/// <summary>
		/// ValueFont
		/// </summary>
		private IgFont _valueFont = null;

		/// <summary>
		/// FillColor
		/// </summary>
		private Color _fillColor;

		/// <summary>
		/// EditorType
		/// </summary>
		private Type _editorType;

		/// <summary>
		/// Editor
		/// </summary>
		[NonSerialized]
		private Control _editor = null;

		/// <summary>
		/// EditorArea
		/// </summary>
		private Rectangle _editorArea = Rectangle.Empty;

		/// <summary>
		/// CanEdit
		/// </summary>
		private bool _canEdit = true;

		/// <summary>
		/// CanActive
		/// </summary>
		private bool _canActive = true;

		/// <summary>
		/// IsActived
		/// </summary>
		private bool _isActived = false;

		/// <summary>
		/// CanSelect
		/// </summary>
		private bool _canSelect = true;

		/// <summary>
		/// IsSelected
		/// </summary>
		private bool _isSelected = false;
		#endregion
		
		#endregion

		#region -- Abstract Class Part In Constructors & Destructor --

		#region ++ Constructors & Destructor ++

		/////////////////////////////////////////////////////////////////////////
		// Constructors & Destructor                                           //
		/////////////////////////////////////////////////////////////////////////

		#region + AgCell() +  

		/// <overloads>
		/// Constructors
		/// </overloads>
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="ownerRow">
		/// OwnerRow
		/// </param>
		/// <param name="ownerColumn">
		/// OwnerColumn
		/// </param>
		protected AgCell(IgRow ownerRow, IgColumn ownerColumn) : base()
		{
			// Instance Initialize
			this.InitializeInstance(ownerRow, ownerColumn);
		}

		#endregion

		#region + AgCell(AgCell source, IgRow ownerRow, IgColumn ownerColumn) +
		
		/// <overloads>
		/// Constructors
		/// </overloads>
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="source">AgCell source</param>
		/// <param name="ownerRow">
		/// OwnerRow
		/// </param>
		/// <param name="ownerColumn">
		/// OwnerColumn
		/// </param>
		protected AgCell(AgCell source, IgRow ownerRow, IgColumn ownerColumn) : base()
		{
			// Instance Cloning
			this.CloneInstance(source, ownerRow, ownerColumn);
		}

		#endregion
		
		#region + ~AgCell() +

		/// <summary>
		/// Destructor
		/// </summary>
		~AgCell()
		{
			// DisposeCore Call, Immediately!!!
			this.Dispose(false);
		}

		#endregion

		#region + void DisposeCore(bool disposing) +

		/// <summary>
		/// Called by base class ZENRIVAN.General.ComFrameWork.SubClasses.Systems.AgDisposable's
		/// Dispose or Finalize method.
		/// Haven't to direct call.
		/// </summary>
		/// <param name="disposing">
		/// <para>If true, base class ZENRIVAN.General.ComFrameWork.SubClasses.Systems.AgDisposable's</para>
		/// <para>DisposeCore method callded by base class</para>
		/// <para>ZENRIVAN.General.ComFrameWork.SubClasses.Systems.AgDisposable's Dispose method</para>
		/// <para>or false, DisposeCore methodcalled by DestructorCore method. </para>
		/// </param>
		protected override void DisposeCore(bool disposing)
		{
			// disposing equals false, when called from finalizer
			// else equals true.

			// Check disposing flag
			if(disposing)
			{
				// Instance Terminate
				this.TerminateInstance();
			}

			// Call Base Class's DisposeCore
			base.DisposeCore(disposing);
		}

		#endregion

		#endregion

		#endregion

		#region -- Properties --

		#region ++ Properties ++

		/////////////////////////////////////////////////////////////////////////
		// Properties                                                          //
		/////////////////////////////////////////////////////////////////////////

		#region + IgRow OwnerRow +

		/// <summary>
		/// Get the OwnerRow
		/// </summary>
		public IgRow OwnerRow
		{
			get
			{
				// Get the OwnerRow
				return this._ownerRow;
			}
		}

		#endregion

		#region + IgColumn OwnerColumn +

		/// <summary>
		/// Get the OwnerColumn
		/// </summary>
		public IgColumn OwnerColumn
		{
			get
			{
				// Get the OwnerColumn
				return this._ownerColumn;
			}
		}

		#endregion

		#region + bool IsValidOwnerRow +

		/// <summary>
		/// Get the IsValidOwnerRow
		/// </summary>
		public bool IsValidOwnerRow
		{
			get
			{
				// OwnerRow
				return CgInstanceUtil.IsAlived(this._ownerRow);
			}
		}

		#endregion

		#region + bool IsValidOwnerColumn +

		/// <summary>
		/// Get the IsValidOwnerColumn
		/// </summary>
		public bool IsValidOwnerColumn
		{
			get
			{
				// OwnerColumn
				return CgInstanceUtil.IsAlived(this._ownerColumn);
			}
		}

		#endregion

		#region + bool CanExpand +
		/// <summary>
		/// Get/Set the CanExpand
		/// </summary>
		public bool CanExpand
		{
			get 
			{
				// Get the CanExpand
				return this._canExpand; 
			}
			// Any old expander is disposed before a new one is created, so switching on never
			// leaves two expanders alive. Switching off disposes it and leaves Expander null, so
			// Expander is non-null only while CanExpand is true.
			set
			{
				// CanExpand
				bool canExpand = value;

				// Check Value Is New
				if(canExpand != this._canExpand)
				{
					// Set New Value
					this._canExpand = canExpand;

					// Check CanExpand
					if(canExpand == true)
					{
						// Dispose Expander
						this.DisposeExpaner();
						// Create Expander
						this._expander = this.CreateExpander();
					}
					else
					{
						// Dispose Expander
						this.DisposeExpaner();
					}
				}
			}
		}
		#endregion

		#region + bool IsExpanderShowed +
		/// <summary>
		/// Get/Set the IsExpanderShowed
		/// </summary>
		public bool IsExpanderShowed
		{
			get 
			{
				// Get the IsExpanderShowed
				return this._isExpanderShowed; 
			}
			// This is ignored while CanExpand is false. Turning CanExpand off does not reset this
			// flag, so an earlier true value returns when expanding is switched back on.
			set
			{
				// IsExpanderShowed
				bool isExpanderShowed = value;

				// Enabled
				if(this.CanExpand == true)
				{
					// Check IsExpanderShowed Is New
					if(isExpanderShowed != this._isExpanderShowed)
					{
						// Set New Value
						this._isExpanderShowed = isExpanderShowed;
					}
				}
			}
		}
		#endregion

		#region + IgCellExpander Expander +
		/// <summary>
		/// Get the Expander
		/// </summary>
		public IgCellExpander Expander
		{
			get { return this._expander; }
		}
		#endregion

		#region + int Indent +
		/// <summary>
		/// Get/Set the Indent
		/// </summary>
		public int Indent
		{
			get 
			{
				// Get the Indent
				return this._indent; 
			}
			// Any integer is stored. Zero or a negative value makes IsIndentRequired false, so no
			// indent is drawn.
			set
			{
				// Indent
				int indent = value;

				// Check Value Is New
				if(indent != this._indent)
				{
					// Set New Value
					this._indent = indent;
				}
			}
		}
		#endregion
		
		#region + int IndentWidth +
		/// <summary>
		/// Get/Set the IndentWidth
		/// </summary>
		public int IndentWidth
		{
			// Screen and print keep separate widths (20 and 5 by default), chosen by the owner
			// panel's print mode at the moment of the call. A cell with no valid panel always uses
			// the screen width.
			get 
			{
				// Check IsPrint
				if(this.IsPrint == false)
				{
					// Get the IndentWidthD
					return this._indentWidthD;
				}

				// Get the IndentWidthP
				return this._indentWidthP;
			}
			// The setter writes only the width for the current mode; the other mode's width is
			// left unchanged.
			set
			{
				// IndentWidth
				int indentWidth = value;

				// Check IsPrint
				if(this.IsPrint == false)
				{
					// Check Value Is New
					if(indentWidth != this._indentWidthD)
					{
						// Set New Value
						this._indentWidthD = indentWidth;
					}
				}
				else
				{
					// Check Value Is New
					if(indentWidth != this._indentWidthP)
					{
						// Set New Value
						this._indentWidthP = indentWidth;
					}
				}
			}
		}
		#endregion
		
		#region + object Value +
		/// <summary>
		/// Get/Set the CellValue
		/// </summary>
		public object Value
		{
			get 
			{
				// Get the Value
				return this._value; 
			}
			// The comparison is by reference on object. Two equal boxed numbers, or two equal
			// strings built separately, count as a change and raise the event.
			set
			{
				// Value
				object newValue = value;

				// Check Value Is New
				if(this._value != newValue)
				{
					// OldValue
					object oldValue = this._value;

					// Set New Value
					this._value = newValue;

					// Raise ValueChanged Event
					this.RaiseValueChangedEvent(oldValue, this._value);
				}
			}
		}
		#endregion

		#region + bool IsEnableValueChangedEvent +
		/// <summary>
		/// Get/Set the IsEnableValueChangedEvent
		/// </summary>
		public bool IsEnableValueChangedEvent
		{
			get 
			{
				// Get the IsEnableValueChangedEvent
				return this._isEnableValueChangedEvent; 
			}
			set
			{
				// IsEnableValueChangedEvent
				bool isEnableValueChangedEvent = value;

				// Check Value Is New
				if(isEnableValueChangedEvent != this._isEnableValueChangedEvent)
				{
					// Set New Value
					this._isEnableValueChangedEvent = isEnableValueChangedEvent;
				}
			}
		}
		#endregion

		#region + event GeneralHandler<IgCellValueChangedEventArgs> ValueChangedEvent +
		/// <summary>
		/// Occurs when the user add/remove OnCellValueChanged EventArgs
		/// </summary>
		public event GeneralHandler<IgCellValueChangedEventArgs> ValueChangedEvent
		{
			add
			{
				// Add To EventHandler
				this._valueChangedEvent += value;
			}
			// Removal is skipped when there are no handlers or the handler passed is null.
			remove
			{
				// Check OnCellValueChanged and value
				if(CgInstanceUtil.IsNull(this._valueChangedEvent) == false
					&& CgInstanceUtil.IsNull(value) == false)
				{
					// Remove To EventHandler
					this._valueChangedEvent -= value;
				}
			}
		}
		#endregion

		#region + ContentAlignment ValueAlignment +
		/// <summary>
		/// Get/Set the ValueAlignment
		/// </summary>
		public ContentAlignment ValueAlignment
		{
			get 
			{
				// Get the ValueAlignment
				return this._valueAlignment; 
			}
			set
			{
				// CellValueAlignment
				ContentAlignment valueAlignment = value;

				// Check Value Is New
				if(this._valueAlignment != valueAlignment)
				{
					// Set New Value
					this._valueAlignment = valueAlignment;
				}
			}
		}
		#endregion
	
		#region + Color ValueColor+
		/// <summary>
		/// Get/Set the ValueColor
		/// </summary>
		public Color ValueColor
		{
			get 
			{
				// Get the ValueColor
				return this._valueColor; 
			}
			set
			{
				// CellValueColor
				Color valueColor = value;

				// Check Value Is New
				if(this._valueColor != valueColor)
				{
					// Set New Value
					this._valueColor = valueColor;
				}
			}
		}
		#endregion

		#region + IgFont ValueFont +
		/// <summary>
		/// Get/Set the ValueFont
		/// </summary>
		public IgFont ValueFont
		{
			get 
			{
				// Get the ValueFont
				return this._valueFont; 
			}
			set
			{
				// Font
				IgFont font = value;
				// The font object is stored as given, not copied. Draw later overwrites its Unit
				// with the page unit of whichever Graphics it is drawing on (Pixel for Display).
				this._valueFont = font;
			}
		}
		#endregion

		#region + Color FillColor +
		/// <summary>
		/// Get/Set the FillColor
		/// </summary>
		public Color FillColor
		{
			get 
			{
				// Get the FillColor
				return this._fillColor; 
			}
			set
			{
				// FillColor
				Color fillColor = value;

				// Check Value Is New
				if(this._fillColor != fillColor)
				{
					// Set New Value
					this._fillColor = fillColor;
				}
			}
		}
		#endregion

		#region + bool CanEdit +

		/// <summary>
		/// Get/Set the CanEdit
		/// </summary>
		public bool CanEdit
		{
			get 
			{
				// Get the CanEdit
				return this._canEdit; 
			}
			// Turning editing off ends any open edit without cancelling, so the editor's text is
			// committed to Value first.
			set
			{
				// CanEdit
				bool canEdit = value;

				// Check Value Is New
				if(canEdit != this._canEdit)
				{
					// Set New Value
					this._canEdit = canEdit;

					// Check
					if(canEdit == false)
					{
						// End Edit
						this.EndEdit(false);
					}
				}
			}
		}
		#endregion
		
		#region + Type EditorType +
		/// <summary>
		/// Get/Set the EditorType
		/// </summary>
		public Type EditorType
		{
			get 
			{
				// Get the EditorType
				return this._editorType; 
			}
			set
			{
				// EditorType
				Type editotType = value;

				// No type check is made here. BeginEdit only creates an editor when this type is a
				// Control type, and otherwise does nothing.
				this._editorType = editotType;
			}
		}
		#endregion

		#region + Rectangle EditorArea +

		/// <summary>
		/// Get EditorArea
		/// </summary>
		public Rectangle EditorArea
		{
			get 
			{
				// Get the EditorArea
				return this._editorArea; 
			}
		}
		#endregion

		#region + bool IsEditing +

		/// <summary>
		/// Judging of IsEditing
		/// </summary>
		public bool IsEditing
		{
			// A cell is editing exactly while a live editor control exists; EndEdit clears it.
			get
			{
				// Return the IsEditing
				return CgInstanceUtil.IsAlived(this._editor);
			}
		}
		#endregion
		
		#region + bool CanActive +
		/// <summary>
		/// Get/Set the CanActive
		/// </summary>
		public bool CanActive
		{
			get 
			{
				// Get the CanActive
				return this._canActive; 
			}
			// Turning activation off commits any open edit, clears the active and selected flags,
			// and clears the grid's ActiveCell when it points at this cell.
			set
			{
				// CanActive
				bool canActive = value;

				// Check Value Is New
				if(canActive != this._canActive)
				{
					// Set New Value
					this._canActive = canActive;

					// Check
					if(canActive == false)
					{
						// End Edit
						this.EndEdit(false);

						// Set Not Actived
						this.IsActived = false;

						// Use GridPanel
						if(this.IsValidOwnerGridPanel == true
							&& this.Equals(this.OwnerGridPanel.ActiveCell) == true)
						{
							// Set Active Cell
							this.OwnerGridPanel.ActiveCell = null;
						}
					}
				}
			}
		}
		#endregion

		#region + bool IsActived +
		/// <summary>
		/// Get/Set the IsActived
		/// </summary>
		public bool IsActived
		{
			get 
			{
				// Get the IsActived
				return this._isActived; 
			}
			// Setting this also drives selection: activating selects the cell when CanSelect
			// allows, and deactivating always deselects it. Asking to activate while CanActive is
			// false leaves _isActived false, yet the cell can still become selected.
			set
			{
				// IsActived
				bool isActived = value;

				// Check Value Is New
				if(isActived != this._isActived)
				{
					// Set New Value
					this._isActived = (isActived == false) || (this.CanActive == false) ? false : true;

					// Set New Value
					this._isSelected = (isActived == false) || (this.CanSelect == false) ? false : true;
				}
			}
		}
		#endregion

		#region + bool CanSelect +
		/// <summary>
		/// Get/Set the CanSelect
		/// </summary>
		public bool CanSelect
		{
			get 
			{
				// Get the CanSelect
				return this._canSelect; 
			}
			set
			{
				// CanSelect
				bool canSelect = value;

				// Check Value Is New
				if(canSelect != this._canSelect)
				{
					// Set New Value
					this._canSelect = canSelect;

					// Check
					if(canSelect == false)
					{
						// This goes through the IsSelected setter, which forces false.
						this.IsSelected = false;
					}
				}
			}
		}
		#endregion

		#region + bool IsSelected +
		/// <summary>
		/// Get/Set the IsSelected
		/// </summary>
		public bool IsSelected
		{
			get 
			{
				// Get the IsSelected
				return this._isSelected; 
			}
			// True is stored only when CanSelect is true, so a non-selectable cell never reports
			// selected.
			set
			{
				// IsSelected
				bool isSelected = value;

				// Check Value Is New
				if(isSelected != this._isSelected)
				{
					// Set New Value
					this._isSelected = (isSelected == false) || (this.CanSelect == false) ? false : true;
				}
			}
		}
		#endregion

		#region + IgGridPanel OwnerGridPanel +

		/// <summary>
		/// Get OwnerGridPanel
		/// </summary>
		protected IgGridPanel OwnerGridPanel
		{
			// The row's panel is preferred; the column's panel is used only when the row is
			// missing or disposed.
			get
			{
				// Use Row
				if(this.IsValidOwnerRow == true)
				{
					// Return the OwnerGridPanel
					return this.OwnerRow.OwnerGridPanel;
				}
				else
				{
					// Return the OwnerGridPanel
					return this.OwnerColumn.OwnerGridPanel;
				}
			}
		}
		#endregion

		#region + bool IsValidOwnerGridPanel +

		/// <summary>
		/// Get IsValidOwnerGridPanel
		/// </summary>
		protected bool IsValidOwnerGridPanel
		{
			get
			{
				// Use Row
				if(this.IsValidOwnerRow == true)
				{
					// Return the IsValidOwnerGridPanel
					return this.OwnerRow.IsValidOwnerGridPanel;
				}

				// Use Column
				return this.IsValidOwnerColumn == true && this.OwnerColumn.IsValidOwnerGridPanel;
			}
		}
		#endregion

		#region + bool CanDraw +

		/// <summary>
		/// Get CanDraw
		/// </summary>
		protected bool CanDraw
		{
			// Both owners are dereferenced, so drawing needs the cell attached to a row and a
			// column. A cell is drawn only when both are visible.
			get
			{
				// Return the CanDraw
				return (this.OwnerRow.IsVisibled == true)
					&& (this.OwnerColumn.IsVisibled == true);
			}
		}
		#endregion

		#region + bool IsPrint +

		/// <summary>
		/// Get IsPrint
		/// </summary>
		protected bool IsPrint
		{
			// This is false when the cell has no valid panel, so a detached cell uses screen
			// widths and colours.
			get
			{
				// Return the IsPrint
				return this.IsValidOwnerGridPanel == true
					&& this.OwnerGridPanel.IsPrint == true;
			}
		}
		#endregion

		#region + bool IsIndentRequired +

		/// <summary>
		/// Get IsIndentRequired
		/// </summary>
		protected bool IsIndentRequired
		{
			get
			{
				// Return the IsIndentRequired
				return this.Indent > 0 && this.IndentWidth > 0;
			}
		}
		#endregion

		#region + Control Editor +

		/// <summary>
		/// Get Editor
		/// </summary>
		protected Control Editor
		{
			get
			{
				// Return the Editor
				return this._editor;
			}
		}
		#endregion

		#region + bool IsRowSelectionMode +

		/// <summary>
		/// Get IsRowSelectionMode
		/// </summary>
		protected bool IsRowSelectionMode
		{
			// Reads the owner panel's selection mode directly; used by GetColor, which is reached
			// during drawing, after CanDraw has dereferenced both owners.
			get
			{
				// Local Temp-<Variable> Is EgSelectionMode 
				EgSelectionMode selectionMode = this.OwnerGridPanel.SelectionMode;

				// Return the IsRowSelectionMode
				return selectionMode == EgSelectionMode.Row;
			}
		}
		#endregion

		#region + bool IsColumnSelectionMode +

		/// <summary>
		/// Get IsColumnSelectionMode
		/// </summary>
		protected bool IsColumnSelectionMode
		{
			get
			{
				// Local Temp-<Variable> Is EgSelectionMode 
				EgSelectionMode selectionMode = this.OwnerGridPanel.SelectionMode;

				// Return the IsColumnSelectionMode
				return selectionMode == EgSelectionMode.Column;
			}
		}
		#endregion

		#region + bool IsNoneLineStyle +

		/// <summary>
		/// Get IsNoneLineStyle
		/// </summary>
		protected bool IsNoneLineStyle
		{
			get
			{
				// Local Temp-<Variable> Is EgLineStyle 
				EgLineStyle lineStyle = this.OwnerGridPanel.LineStyle;

				// Return the IsNoneLineStyle
				return lineStyle == EgLineStyle.None;
			}
		}
		#endregion

		#region + bool IsVerticalLineStyle +

		/// <summary>
		/// Get IsVerticalLineStyle
		/// </summary>
		protected bool IsVerticalLineStyle
		{
			get
			{
				// Local Temp-<Variable> Is EgLineStyle 
				EgLineStyle lineStyle = this.OwnerGridPanel.LineStyle;

				// Return the IsVerticalLineStyle
				return lineStyle == EgLineStyle.Vertical;
			}
		}
		#endregion

		#region + bool IsHorizontalLineStyle +

		/// <summary>
		/// Get IsHorizontalLineStyle
		/// </summary>
		protected bool IsHorizontalLineStyle
		{
			get
			{
				// Local Temp-<Variable> Is EgLineStyle 
				EgLineStyle lineStyle = this.OwnerGridPanel.LineStyle;

				// Return the IsHorizontalLineStyle
				return lineStyle == EgLineStyle.Horizontal;
			}
		}
		#endregion

		#region + bool IsBothLineStyle +

		/// <summary>
		/// Get IsBothLineStyle
		/// </summary>
		protected bool IsBothLineStyle
		{
			get
			{
				// Local Temp-<Variable> Is EgLineStyle 
				EgLineStyle lineStyle = this.OwnerGridPanel.LineStyle;

				// Return the IsBothLineStyle
				return lineStyle == EgLineStyle.Both;
			}
		}
		#endregion
		
		#region + bool IsLeftLine +

		/// <summary>
		/// Get IsLeftLine
		/// </summary>
		protected bool IsLeftLine(EgLineType lineType)
		{
			// Return the IsLeftLine
			return ((lineType & EgLineType.Left) > 0);
		}
		#endregion

		#region + bool IsTopLine +

		/// <summary>
		/// Get IsTopLine
		/// </summary>
		protected bool IsTopLine(EgLineType lineType)
		{
			// Return the IsTopLine
			return ((lineType & EgLineType.Top) > 0);
		}
		#endregion

		#region + bool IsRightLine +

		/// <summary>
		/// Get IsRightLine
		/// </summary>
		protected bool IsRightLine(EgLineType lineType)
		{
			// Return the IsRightLine
			return ((lineType & EgLineType.Right) > 0);
		}
		#endregion

		#region + bool IsBottomLine +

		/// <summary>
		/// Get IsBottomLine
		/// </summary>
		protected bool IsBottomLine(EgLineType lineType)
		{
			// Return the IsBottomLine
			return ((lineType & EgLineType.Bottom) > 0);
		}
		#endregion

		#region + EgLineType LineTypeFromStyle +

		/// <summary>
		/// Get LineTypeFromStyle
		/// </summary>
		protected EgLineType LineTypeFromStyle
		{
			// Returns None for the None style and for any style not listed. None is bit 0x01,
			// which shares no bit with Top, Left, Bottom or Right, so it draws no lines.
			get
			{
				// Local Temp-<Variable> Is EgLineType
				EgLineType lineType = EgLineType.None;

				// LineStyle is Vertical
				if(this.IsVerticalLineStyle == true)
				{
					// Set LineType
					lineType = EgLineType.Vertical;
				}
				// LineStyle is Horizontal
				else if(this.IsHorizontalLineStyle == true)
				{
					// Set LineType
					lineType = EgLineType.Horizontal;
				}
				// LineStyle is Both
				else if(this.IsBothLineStyle == true)
				{
					// Set LineType
					lineType = EgLineType.Both;
				}

				// Return the LineTypeFromStyle
				return lineType;
			}
		}
		#endregion

		#endregion

		#endregion
		
		#region -- Methods --

		#region ++ Methods ++

		/////////////////////////////////////////////////////////////////////////
		// Methods                                                             //
		/////////////////////////////////////////////////////////////////////////

		#region + void Attach(IgRow ownerRow, IgColumn ownerColumn) +

		/// <summary>
		/// Attach to a owner
		/// </summary>
		/// <param name="ownerRow">
		/// OwnerRow
		/// </param>
		/// <param name="ownerColumn">
		/// OwnerColumn
		/// </param>
		public void Attach(IgRow ownerRow, IgColumn ownerColumn)
		{
			// Set OwnerRow
			this._ownerRow = ownerRow;

			// Set OwnerColumn
			this._ownerColumn = ownerColumn;

			// Use OwnerGridPanel
			if(this.IsValidOwnerGridPanel == true)
			{
				// OnCellValueChanged Is not null
				if(CgInstanceUtil.IsNull(this._valueChangedEvent) == false)
				{
					// Remove OnCellValueChanged
					this.OwnerGridPanel.RemoveCellValueChangedHandler(this);

					// Set null
					this._valueChangedEvent = null;
				}

				// Add OnCellValueChanged
				this.OwnerGridPanel.AddCellValueChangedHandler(this);
			}
		}

		#endregion

		#region + void BeginEdit() +

		/// <summary>
		/// BeginEdit of Cell
		/// </summary>
		public virtual void BeginEdit()
		{
			// Can Edit
			if(this.CanEdit == true
				&& this.IsEditing == false
				&& CgTypeUtil.HasType<Control>(this._editorType) == true)
			{
				// Create EdtorType Editor
				this._editor = (Control)CgInstanceUtil.Create(this._editorType, new object[]{this.OwnerGridPanel, this});

				// Add GridPanel
				this.OwnerGridPanel.AddControl(this._editor);
						
				// Set EditorControl Input Focus
				this._editor.Focus();
			}
		}

		#endregion

		#region + void EndEdit(bool isCancel) +

		/// <summary>
		/// EndEdit of Cell
		/// </summary>
		/// <param name="isCancel">
		/// If true, end edit with editor value else end edit without editor value
		/// </param>
		public virtual void EndEdit(bool isCancel)
		{
			// Is Editing
			if(this.IsEditing == true)
			{
				// Is not Cancel
				if(isCancel == false)
				{
					// String Cell Value
					string cellValue = Convert.ToString(this.Value);

					// Is New Value
					if(cellValue != this._editor.Text)
					{
						// Set New Value
						this.Value = this._editor.Text;
					}
				}

				// Remove GridPanel
				this.OwnerGridPanel.RemoveControl(this._editor);

				// Set GridControl Input Focus
				((IgDisposablePanel)this.OwnerGridPanel).AsPanel.Focus();

				// Dispose Resource
				this._editor.Dispose();
			}
			
			// null Editor
			this._editor = null;
		}

		#endregion

		#region + void Draw(Graphics graphics, Rectangle drawArea, int x, int y, EgDrawLayer drawLayer) +
		
		/// <summary>
		/// Draw of a Cell, multiple Layer draw.
		/// </summary>
		/// <param name="graphics">
		/// Graphics
		/// </param>
		/// <param name="drawArea">
		/// Drawing Area
		/// </param>
		/// <param name="x">
		/// X-Coordinate of Start Point
		/// </param>
		/// <param name="y">
		/// Y-Coordinate of Start Point
		/// </param>
		/// <param name="drawLayer">
		/// Value By EgDrawLayer
		/// </param>
		/// <remarks>
		/// <para>Guid : 42e5b3bd-9c13-4157-8521-744547c83150</para>
		/// </remarks>
		public void Draw(Graphics graphics, Rectangle drawArea, int x, int y, EgDrawLayer drawLayer)
		{
			// Check to Draw
			if(this.CanDraw == true)
			{
				// Cell Width
				int width = this.OwnerColumn.Width;
		
				// Cell Height
				int height = this.OwnerRow.Height;

				// Cell Area
				Rectangle cellArea = new Rectangle(x, y, width, height);

				// ValueFont UnitType Is graphics.PageUnit, with Display taken as Pixel
				this.ValueFont.Unit = graphics.PageUnit == GraphicsUnit.Display ? GraphicsUnit.Pixel : graphics.PageUnit;
				
				// Use Cell Draw Layer
				if(((drawLayer & EgDrawLayer.Cell) > 0))
				{
					// Draw Cell
					this.DrawCellLayer(graphics, drawArea, cellArea);
				}

				// Use Value Draw Layer
				if(((drawLayer & EgDrawLayer.Value) > 0))
				{
					// Draw Value
					this.DrawValueLayer(graphics, drawArea, cellArea);
				}
			}
		}
		#endregion

		#region + void GetColor(ref Color backColor, ref Color valueColor) +
		
		/// <summary>
		/// GetColor
		/// </summary>
		/// <param name="backColor">
		/// BackColor
		/// </param>
		/// <param name="valueColor">
		/// ValueColor
		/// </param>
		protected void GetColor(ref Color backColor, ref Color valueColor)
		{
			// default value 
			backColor = this.FillColor;
			// These defaults stand in print mode: printed cells never take the active or selection
			// colours.
			valueColor = this.ValueColor;

			// Not Print
			if(this.IsPrint == false)
			{
				// Use ActivedCell
				if(this.IsActived == true)
				{
					// Replace with the Active Color
					backColor = this._DEFAULT_COLOR_ACTIVE_FILL;
					// The active colours take priority over the selection colours.
					valueColor = this._DEFAULT_COLOR_ACTIVE_VALUE;
				}
					// Use SelectedCell
				else if(this.IsActived == false)
				{
					// Use SelectedCell
					if(this.IsSelected == true
						|| ((this.OwnerRow.IsSelected == true) && (IsRowSelectionMode == true))
						|| ((this.OwnerColumn.IsSelected == true) && (IsColumnSelectionMode == true)))
					{
						// Replace with the Select Color
						backColor = this._DEFAULT_COLOR_SELECT_FILL;
						// A cell counts as selected if it is itself selected, or if its row is
						// selected in row selection mode, or its column is selected in column
						// selection mode.
						valueColor = this._DEFAULT_COLOR_SELECT_VALUE;
					}
				}
			}
		}

		#endregion

		#region + void DrawCellLayer(Graphics graphics,Rectangle drawArea, Rectangle cellArea) +

		/// <summary>
		/// Draw CellLayer
		/// </summary>
		/// <param name="graphics">
		/// Graphics
		/// </param>
		/// <param name="drawArea">
		/// DrawArea
		/// </param>
		/// <param name="cellArea">
		/// CellArea
		/// </param>
		protected virtual void DrawCellLayer(Graphics graphics,
			Rectangle drawArea, Rectangle cellArea)
		{
			// Cell Average Color
			Color backColor = Color.Empty;

			// ValueColor
			Color valueColore = Color.Empty;

			// Get Color
			this.GetColor(ref backColor, ref valueColore);

			// Cell LineType
			EgLineType lineType = this.LineTypeFromStyle;

			// LineColor From Parent
			Color lineColor = this.OwnerGridPanel.LineColor;

			// LineWidth From Parent
			float lineWidth = this.OwnerGridPanel.LineWidth;

			// Draw Cell
			this.DrawCell(graphics,
				drawArea, cellArea,
				backColor, false, false,
				lineType, lineColor, lineWidth);
		}

		#endregion

		#region + void DrawCell(Graphics graphics, Rectangle drawArea, Rectangle cellArea, Color averageColor) +

		/// <summary>
		/// DrawCell
		/// </summary>
		/// <param name="graphics">
		/// Graphics
		/// </param>
		/// <param name="drawArea">
		/// Draw area
		/// </param>
		/// <param name="cellArea">
		/// BackGround area
		/// </param>
		/// <param name="backColor">
		/// BackGround Color
		/// </param>
		/// <param name="isLeftZero">
		/// Specifies whether is drawing left offset
		/// </param>
		/// <param name="isTopZero">
		/// Specifies whether is drawing top offset
		/// </param>
		/// <param name="lineType">
		/// LineType
		/// </param>
		/// <param name="lineColor">
		/// LineColor
		/// </param>
		/// <param name="lineWidth">
		/// LineWidth
		/// </param>
		protected void DrawCell(Graphics graphics, Rectangle drawArea, Rectangle cellArea,
			Color backColor, bool isLeftZero, bool isTopZero,
			EgLineType lineType, Color lineColor, float lineWidth)
		{
			// Fill BackGround Area
			this.FillBack(graphics, drawArea, cellArea, backColor, lineType);

			// Draw BackGround Area From The Average Line Type
			this.DrawLine(graphics, drawArea, cellArea, isLeftZero, isTopZero, lineType, lineColor, lineWidth);
		}

		#endregion
		
		#region + void FillBack(Graphics graphics, Rectangle drawArea, Rectangle cellArea, Color color, EgLineType lineType) +

		/// <summary>
		/// FillBack Cell
		/// </summary>
		/// <param name="graphics">
		/// Graphics
		/// </param>
		/// <param name="drawArea">
		/// Draw area
		/// </param>
		/// <param name="cellArea">
		/// BackGround area
		/// </param>
		/// <param name="color">
		/// BackGround Color
		/// </param>
		/// <param name="lineType">
		/// The LineType Of Cell
		/// </param>
		protected void FillBack(Graphics graphics, Rectangle drawArea, Rectangle cellArea, Color color, EgLineType lineType)
		{
			// Draw Rectangle
			using(Brush backBrush = new SolidBrush(color))
			{
				//Draw Rectangle
				graphics.FillRectangle(backBrush, cellArea);
			}
		}

		#endregion

		#region + void DrawLine(Graphics graphics, Rectangle drawArea, Rectangle cellArea, bool isLeftZero, bool isTopZero, EgLineType lineType, Color color, float width) +
		
		/// <summary>
		/// Draw Line
		/// </summary>
		/// <param name="graphics">
		/// Graphics
		/// </param>
		/// <param name="drawArea">
		/// Draw area
		/// </param>
		/// <param name="cellArea">
		/// BackGround area
		/// </param>
		/// <param name="isLeftZero">
		/// Specifies whether is drawing left offset
		/// </param>
		/// <param name="isTopZero">
		/// Specifies whether is drawing top offset
		/// </param>
		/// <param name="lineType">
		/// LineType
		/// </param>
		/// <param name="color">
		/// Line Color
		/// </param>
		/// <param name="width">
		/// Line Width
		/// </param>
		protected void DrawLine(Graphics graphics, Rectangle drawArea, Rectangle cellArea,
			bool isLeftZero, bool isTopZero, EgLineType lineType, Color color, float width)
		{
			// X1
			int x1 = -1;

			// Y1
			int y1 = -1;

			// X2
			int x2 = -1;

			// Y2
			int y2 = -1;

			// Default Cell Gid Correction To Expandable
			int correctionValue = (int)width;

			// Create Editor Area
			int left = this.OwnerColumn.Left;
			// The editor area starts from the grid position of the owner column and row, not from
			// the x and y the cell was drawn at. This keeps it in grid coordinates whatever
			// drawing offset was passed in.
			int top = this.OwnerRow.Top;
			// Only the cell area's size is taken, so the editor area matches the drawn cell's
			// width and height before line correction.
			Rectangle corrected = new Rectangle(left, top, cellArea.Width, cellArea.Height);

			// Create Pen
			using(Pen drawPen = new Pen(color, width))
			{
				#region >> Draw LeftLine <<
				
				// Check Left LIne
				if(this.IsLeftLine(lineType) == true)
				{
					// Check Left Line Start Offset
					if((drawArea.Left == cellArea.Left && isLeftZero == true) || 
						(drawArea.Left < cellArea.Left))
					{
						// Left Line Pointer
						x1 = cellArea.Left;
						// A left line is drawn when the draw area starts left of the cell, or
						// starts exactly at the cell and isLeftZero is set. A cell flush with the
						// draw area's left edge gets no left line otherwise.
						y1 = cellArea.Top;

						// Left Line Pointer
						x2 = cellArea.Left;
						y2 = cellArea.Bottom;

						// Draw Line
						graphics.DrawLine(drawPen, x1, y1, x2, y2);

						// Adjust Editor Area
						corrected.X += correctionValue;
						// Only left and top lines shrink the editor area. The line width is
						// truncated to an int, so width 1.5 shrinks by 1: X 40 becomes 41 and
						// Width 80 becomes 79.
						corrected.Width -= correctionValue;
					}
				}

				#endregion
				
				#region >> Draw TopLine <<
				
				// Check Top Line
				if(this.IsTopLine(lineType) == true)
				{
					// Check Top Line Start Offset
					if((drawArea.Top == cellArea.Top && isTopZero == true) ||
						(drawArea.Top < cellArea.Top))
					{
						// Top Line Pointer
						x1 = cellArea.Left;
						// The top line follows the same rule as the left line, using drawArea.Top
						// and isTopZero.
						y1 = cellArea.Top;

						// Top Line Pointer
						x2 = cellArea.Right;
						y2 = cellArea.Top;

						// Draw Line
						graphics.DrawLine(drawPen, x1, y1, x2, y2);

						// Adjust Editor Area
						corrected.Y += correctionValue;
						// The top line moves the editor area down by the truncated line width and
						// reduces its height by the same amount.
						corrected.Height -= correctionValue;
					}
				}

				#endregion

				#region >> Draw RightLine <<
				
				// Check Right Line
				if(this.IsRightLine(lineType) == true)
				{
					// Right Line Pointer
					x1 = cellArea.Right;
					// Right and bottom lines are drawn whenever the line type includes them, with
					// no draw-area check. They sit on cellArea.Right and Bottom, one pixel past
					// the filled area.
					y1 = cellArea.Top;

					// Right Line Pointer
					x2 = cellArea.Right;
					y2 = cellArea.Bottom;

					// Draw Line
					graphics.DrawLine(drawPen, x1, y1, x2, y2);
				}

				#endregion
				
				#region >> Draw BottomLine <<
				
				// Check Bottom Line
				if(this.IsBottomLine(lineType) == true)
				{
					// Bottom Line Pointer
					x1 = cellArea.Left;
					// Drawing the bottom line leaves the editor area's height unchanged.
					y1 = cellArea.Bottom;

					// Bottom Line Pointer
					x2 = cellArea.Right;
					y2 = cellArea.Bottom;

					// Draw Line
					graphics.DrawLine(drawPen, x1, y1, x2, y2);
				}

				#endregion
			}

			// Set Editor Area
			this._editorArea = corrected;
		}

		#endregion

		#region + void DrawValueLayer(Graphics graphics,Rectangle drawArea, Rectangle cellArea) +

		/// <summary>
		/// Draw ValueLayer
		/// </summary>
		/// <param name="graphics">
		/// Graphics
		/// </param>
		/// <param name="drawArea">
		/// DrawArea
		/// </param>
		/// <param name="cellArea">
		/// CellArea
		/// </param>
		protected virtual void DrawValueLayer(Graphics graphics,
			Rectangle drawArea, Rectangle cellArea)
		{
			// Cell Average Color
			Color backColor = Color.Empty;

			// ValueColor
			Color valueColor = Color.Empty;

			// Get Color
			this.GetColor(ref backColor, ref valueColor);

			// Check string
			if(this.Value is string)
			{
				// Cast string
				string text = Convert.ToString(this.Value);

				// ContentAlignment
				ContentAlignment alignment = this.ValueAlignment;

				// Draw Text
				this.DrawText(graphics, drawArea, cellArea, text, true, alignment, valueColor);
			}
		}

		#endregion

		#region + void DrawText(Graphics graphics, Rectangle drawArea, Rectangle cellArea) +

		/// <summary>
		/// Draw Text
		/// </summary>
		/// <param name="graphics">
		/// Graphics
		/// </param>
		/// <param name="drawArea">
		/// DrawArea
		/// </param>
		/// <param name="cellArea">
		/// CellArea
		/// </param>
		/// <param name="text">
		/// Drawing text
		/// </param>
		/// <param name="isNoWrap">
		/// Specifies whether is the not wrap
		/// </param>
		/// <param name="contentAlignment">
		/// Alignment
		/// </param>
		/// <param name="textColor">
		/// TextColor
		/// </param>
		protected void DrawText(Graphics graphics, Rectangle drawArea, Rectangle cellArea,
			string text, bool isNoWrap, ContentAlignment contentAlignment, Color textColor)
		{
			// Rectangle of Temp-<Variable> Is Cell Area
			Rectangle textArea = cellArea;

			// Draw Indent
			if(this.IsIndentRequired == true)
			{
				// Indent X Correction
				textArea.X += (this.Indent * this.IndentWidth);

				// Indent Width Correction
				textArea.Width = cellArea.Right - textArea.Left;
			}

			// Can Expand to expander shown configuration
			if(this.CanExpand == true && this.IsPrint == false)
			{
				// Draw Expander
				textArea = this.DrawExpander(graphics, textArea);

				// Adjust Text Width
				textArea.Width = cellArea.Right - textArea.Left;
			}

			// Check Text Area
			if(textArea.Width > 0)
			{
				// Create StringFormat
				using (StringFormat strFormat = CgFontUtil.CreateStringFormat(contentAlignment))
				{
					// NoWrap
					if (isNoWrap == true)
					{
						// This assignment replaces whatever format flags CreateStringFormat set,
						// not just adding NoWrap.
						strFormat.FormatFlags = StringFormatFlags.NoWrap;
					}

					// Specifies no trimming.
					strFormat.Trimming = StringTrimming.None;

					// Create Font
					using (Font font = this.ValueFont.CreateFont())
					{
						// Create SolidBrush
						using (Brush brush = new SolidBrush(textColor))
						{
							// Draw String
							graphics.DrawString(text, font, brush, textArea, strFormat);
						}
					}
				}
			}
		}

		#endregion
		
		#region + void InitializeInstance(IgRow ownerRow, IgColumn ownerColumn) +

		/// <summary>
		/// All Property Default Initialize
		/// </summary>
		/// <param name="ownerRow">
		/// OwnerRow
		/// </param>
		/// <param name="ownerColumn">
		/// OwnerColumn
		/// </param>
		private void InitializeInstance(IgRow ownerRow, IgColumn ownerColumn)
		{
			// Attach owner
			this.Attach(ownerRow, ownerColumn);

			// Set false
			this._canExpand = false;

			// Set false
			this._isExpanderShowed = false;

			// Set null
			this._expander = null;

			// Set 0
			this._indent = 0;

			// Set Default Value
			this._indentWidthD = _DEFAULT_WIDTH_INDENT_D;

			// Set Default Value
			this._indentWidthP = _DEFAULT_WIDTH_INDENT_P;

			// Set string.Empty
			this._value = "";

			// Set true
			this._isEnableValueChangedEvent = true;

			// Set Default Value
			this._valueAlignment = ContentAlignment.MiddleCenter;

			// Set Default Value
			this._valueColor = _DEFAULT_COLOR_VALUE;

			// IgFont Instance
			this._valueFont = new CgFont(Control.DefaultFont);

			// Set Default Value
			this._valueFont.Size = 16;

			// Set Unit
			this._valueFont.Unit = GraphicsUnit.Pixel;

			// Set Default Value
			this._fillColor = this._DEFAULT_COLOR_FILL;
			
			// Cell Editable
			this._canEdit = true;

			// Set Default Value
			this._editorType = this._DEFAULT_EDITOR_TYPE;
			
			// Set Default Value
			this._editorArea = Rectangle.Empty;

			// Set null
			this._editor = null;

			// Set CanActive
			this._canActive = true;

			// Set IsActived
			this._isActived = false;

			// Set CanSelect
			this._canSelect = true;

			// Set IsSelected
			this._isSelected = false;
		}

		#endregion

		#region + void CloneInstance(AgCell source, IgRow ownerRow, IgColumn ownerColumn) +

		/// <summary>
		/// All Property Cloning
		/// </summary>
		/// <param name="source">
		/// Cell Source
		/// </param>
		/// <param name="ownerRow">
		/// OwnerRow
		/// </param>
		/// <param name="ownerColumn">
		/// OwnerColumn
		/// </param>
		private void CloneInstance(AgCell source, IgRow ownerRow, IgColumn ownerColumn)
		{
			// Attach owner
			this.Attach(ownerRow, ownerColumn);

			// Copy CanExpand
			this._canExpand = source._canExpand;

			// Copy IsExpanderShowed
			this._isExpanderShowed = source._isExpanderShowed;

			// Copy Expander
			this._expander = this.CloneExpander(source._expander);

			// Copy Indent
			this._indent = source._indent;

			// Copy Default Value
			this._indentWidthD = source._indentWidthD;

			// Copy Default Value
			this._indentWidthP = source._indentWidthP;

			// Copy Value
			this._value = source._value;

			// Copy isEnableValueChangedEvent
			this._isEnableValueChangedEvent = source._isEnableValueChangedEvent;

			// Copy Alignment
			this._valueAlignment = source._valueAlignment;

			// Copy ValueColor
			this._valueColor = source._valueColor;

			// IgFont Instance
			this._valueFont = (IgFont)((ICloneable)source._valueFont).Clone();

			// Copy FillColor
			this._fillColor = source._fillColor;
			
			// Cell Editable
			this._canEdit = source._canEdit;

			// Copy Editor Type
			this._editorType = source._editorType;
			
			// Copy Editor Area
			this._editorArea = source._editorArea;

			// null Control
			this._editor = null;

			// Set CanActive
			this._canActive = source._canActive;

			// Set IsActived
			this._isActived = false;

			// Set CanSelect
			this._canSelect = source._canSelect;

			// Set IsSelected
			this._isSelected = false;
		}

		#endregion

		#region + void TerminateInstance() +

		/// <summary>
		/// Instance Finalize
		/// </summary>
		private void TerminateInstance()
		{
			// End Edit
			this.EndEdit(false);

			// OnCellValueChanged
			if(this.IsValidOwnerGridPanel == true)
			{
				// Remove OnCellValueChanged
				this.OwnerGridPanel.RemoveCellValueChangedHandler(this);
			}

			// null OwnerRow
			this._ownerRow = null;

			// null OwnerColumn
			this._ownerColumn = null;

			// null Value
			this._value = null;

			// null OnCellValueChanged
			this._valueChangedEvent = null;

			// null FontData
			this._valueFont = null;

			// Dispose Expaner
			this.DisposeExpaner();
		}

		#endregion

		#region + IgCellExpander CreateExpander() +

		/// <summary>
		/// Create Expander
		/// </summary>
		/// <returns>
		/// The expdander object for a cell.
		/// </returns>
		private IgCellExpander CreateExpander()
		{
			// Create CgCellExpander
			return new CgCellExpander();
		}

		#endregion

		#region + IgCellExpander CloneExpander(IgCellExpander expander) +

		/// <summary>
		/// Clone Expander
		/// </summary>
		/// <returns>
		/// The cloned expdander object for a cell.
		/// </returns>
		private IgCellExpander CloneExpander(IgCellExpander expander)
		{
			// Check expander
			if(CgInstanceUtil.IsAlived(expander) == true)
			{
				// Clone and return expander
				return (IgCellExpander)((ICloneable)expander).Clone();
			}

			// Return null
			return null;
		}

		#endregion

		#region + void DisposeExpaner() +

		/// <summary>
		/// Dispose Expander
		/// </summary>
		private void DisposeExpaner()
		{
			// Check expander
			if(CgInstanceUtil.IsAlived(this._expander) == true)
			{
				// Dispose Internal Resource
				this._expander.Dispose();
			}

			// null Expander
			this._expander = null;
		}
		#endregion

		#region + Rectangle DrawExpander(Graphics graphics, Rectangle cellArea) +

		/// <summary>
		/// Draw Expander
		/// </summary>
		/// <param name="graphics">
		/// Graphics
		/// </param>
		/// <param name="cellArea">
		/// CellArea
		/// </param>
		/// <returns>
		/// The drawn expander rectangle.
		/// </returns>
		private Rectangle DrawExpander(Graphics graphics, Rectangle cellArea)
		{
			// Rectangle of Temp-<Variable> Is Cell Area
			Rectangle ExpanderCellArea = cellArea;

			// Adjust a Start X
			ExpanderCellArea.X += 5;

			// Calculate expander points
			this.Expander.CalculatePoints(ExpanderCellArea);

			// Expander Draw
			int expandMaxX = (int)CgNumericUtil.ToRoundUp(this.Expander.Right, 0);

			// Check expander limit
			if(expandMaxX <= cellArea.Right && this.IsExpanderShowed == true)
			{
				// Draw Expander
				this.Expander.Draw(graphics);
			}

			// Adjust a Start X
			ExpanderCellArea.X = expandMaxX + 5;

			// Return expander Cell Area
			return ExpanderCellArea;
		}
		#endregion
		
		#region + void RaiseValueChangedEvent(object oldValue, object newValue) +
		
		/// <summary>
		/// Raise ValueChanged Event
		/// </summary>
		/// <param name="oldValue">
		/// OldValue
		/// </param>
		/// <param name="newValue">
		/// NewValue
		/// </param>
		private void RaiseValueChangedEvent(object oldValue, object newValue)
		{
			// Check IsEnableValueChangedEvent
			if(this.IsEnableValueChangedEvent == true)
			{
				// Local Temp-<Variable> Is OwnerRow to Index
				int rowIndex = this.OwnerRow.Index;

				// Local Temp-<Variable> Is OwnerColumn to Index
				int columnIndex = this.OwnerColumn.Index;

				// IgCellValueChangedEventArgs of Local Temp-<Variable>
				IgCellValueChangedEventArgs cellValueChangedArgs = new CgCellValueChangedEventArgs(rowIndex, columnIndex, oldValue, newValue);

				// Raise OnCellValueChanged
				CgGeneralUtil<IgCellValueChangedEventArgs>.Invoke(this._valueChangedEvent, this, cellValueChangedArgs);
			}
		}
		#endregion

		#endregion

		#endregion
		
		#region + IgCell Clone(IgRow ownerRow, IgColumn ownerColumn) +
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		/// <param name="ownerRow">
		/// OwnerRow
		/// </param>
		/// <param name="ownerColumn">
		/// OwnerColumn
		/// </param>
		public abstract IgCell Clone(IgRow ownerRow, IgColumn ownerColumn);
		#endregion
	}
}
