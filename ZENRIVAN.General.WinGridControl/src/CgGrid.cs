/*
 * A grid user control that lays out three replaceable panels around a body area: a header strip
 * across the top (the row header panel), a header strip down the left (the column header panel)
 * and the cell body, with vertical and horizontal scroll bars around the body. Row and column
 * scroll positions are kept as indexes into the body's Rows and Columns, not as pixels. The stored
 * values are copied to the scroll bars only while those bars are shown. Row and column edits are
 * forwarded to the panels in step so their counts stay aligned. Keyboard, mouse-wheel and
 * scroll-bar input end any cell edit, move the active cell or scroll position, and then call
 * Redraw. Redraw optionally re-lays out the header strips and scroll bars, then invalidates all
 * three panels.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

#endregion

namespace ZENRIVAN.General.WinGridControl
{
	/// <summary>
	/// The control owns the three panel objects through its IgGrid properties and hosts their
	/// AsPanel controls inside designer-created container panels once the control loads.
	/// </summary>
	public class CgGrid : CgCommandExecutableUserControl, IgGrid
	{
		#region Private Things

		/// <summary>
		/// Selects the kind of work UpdateUserControl does; UpdateUserControl returns early for any
		/// value other than Initialize.
		/// </summary>
		private enum EpUpdateMode
		{
			Initialize,
		}

		#endregion

		#region Constructors And Destructor

		/// <summary>
		/// InitializeInstance must run before InitializeComponent. It writes the scroll fields
		/// directly rather than through their property setters, because those setters touch the
		/// container panels and scroll bars, which are still null at that point.
		/// </summary>
		public CgGrid()
			: base()
		{
			InitializeInstance();
            InitializeComponent();
		}
		/// <summary>
		/// The finalizer passes false, so DisposeCore skips TerminateInstance and only the base
		/// cleanup runs.
		/// </summary>
		~CgGrid()
		{
			Dispose(false);
		}

		/// <summary>
		/// The instance teardown runs only on an explicit Dispose, never from the finalizer, before
		/// the base class finishes.
		/// </summary>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion

		#region IsPrint

		/// <summary>
		/// While this is true, Redraw neither adjusts the layout nor invalidates any panel.
		/// </summary>
		public bool IsPrint
		{
			get { return _isPrint; }
			set
			{
				bool newVal = value;
				if(newVal != _isPrint)
				{
					_isPrint = newVal;
				}
			}
		}
		private bool _isPrint;

		#endregion

		#region RowHeaderPanel

		public IgRowHeaderPanel RowHeaderPanel
		{
			get { return _rowHeaderPanel; }
		}
		private IgRowHeaderPanel _rowHeaderPanel;

		#endregion

		#region ColumnHeaderPanel

		public IgColumnHeaderPanel ColumnHeaderPanel
		{
			get { return _columnHeaderPanel; }
		}
		private IgColumnHeaderPanel _columnHeaderPanel;

		#endregion

		#region BodyPanel

		public IgBodyPanel BodyPanel
		{
			get { return _bodyPanel; }
		}
		private IgBodyPanel _bodyPanel;

		#endregion

		#region IsRowScrollVisibled

		/// <summary>
		/// Reports true only when row scrolling is enabled and the vertical bar's container is
		/// actually shown.
		/// </summary>
		public virtual bool IsRowScrollVisibled 
		{ 
			get 
			{
				return
						(
							UseRowScroll &&
							_pnlRowScrollBarContainer.Visible
						);
			} 
			// The setter is ignored entirely when UseRowScroll is false. Hiding the bar first
			// resets the bar and the stored value to 0, so a hidden bar never keeps a stale
			// offset.
			protected set
			{
				bool newVal = value;

				if (UseRowScroll)
				{
					if (!(newVal))
					{
						ClearRowScrollValue();
					}

					_pnlRowScrollBarContainer.Visible = newVal;
				}
			}
		}

		#endregion

		#region RowScrollValue

		/// <summary>
		/// Holds the index of the body row the grid is scrolled to, as used by
		/// GetRowScrollValueByDecrement/Increment when indexing BodyPanel.Rows.
		/// </summary>
		public virtual int RowScrollValue 
		{
			get { return _rowScrollValue; }
			set
			{
				int newVal = value;
				if(newVal != _rowScrollValue)
				{
					_rowScrollValue = newVal;

					// The bar is only updated while it is shown, and only when it differs. A
					// WinForms ScrollBar throws if Value is set outside its Minimum..Maximum, so
					// callers must keep the value within the range AdjustScrollBars set.
					if
						(
							UseRowScroll &&
							(IsRowScrollVisibled) &&
							(newVal != _vsbRowScrollBar.Value)
						)
					{
						_vsbRowScrollBar.Value = newVal;
					}
				}
			}
		}
		/// <summary>
		/// Starts at 0 and goes back to 0 whenever ClearRowScrollValue runs.
		/// </summary>
		private int _rowScrollValue;

		#endregion

		#region RowScrollMaxValue

		/// <summary>
		/// Gives Int32.MinValue as a sentinel when the bar is hidden. Loops written as "i &lt;
		/// RowScrollMaxValue" then run zero times, so the Move*ActiveCell methods never scroll rows
		/// while the bar is hidden.
		/// </summary>
		public virtual int RowScrollMaxValue
		{
			get
			{
				if(
						UseRowScroll &&
						IsRowScrollVisibled
					)
				{
					return _vsbRowScrollBar.Maximum;
				}
				// The sentinel is the smallest int, so any comparison with a real scroll index
				// treats it as below every position.
				return Int32.MinValue;
			}
		}

		#endregion

		#region IsColumnScrollVisibled

		/// <summary>
		/// Mirrors IsRowScrollVisibled for the horizontal bar; false whenever column scrolling is
		/// disabled.
		/// </summary>
		public virtual bool IsColumnScrollVisibled 
		{ 
			get 
			{
				return
						(
							UseColumnScroll &&
							_pnlColumnScrollBarContainer.Visible
						);
			} 
			// Like the row setter, it does nothing unless column scrolling is enabled and clears
			// the column value when hiding.
			protected set
			{
				bool newVal = value;

				if (UseColumnScroll)
				{
					if (!(newVal))
					{
						ClearColumnScrollValue();
					}

					// The corner filler at the right end of the horizontal bar is shown only when
					// both bars are visible, so it sits under the vertical bar. This reads
					// IsRowScrollVisibled, which is why AdjustScrollBars sets the row visibility
					// before the column visibility.
					_pnlColumnScrollBarContainer.Visible = newVal;
					_pnlRowColumnScrollBarContainer.Visible =
						(
							newVal ?
							(IsRowScrollVisibled) :
							(false)
						);
				}
			}
		}

		#endregion

		#region ColumnScrollValue

		/// <summary>
		/// Holds the index of the body column the grid is scrolled to, as a count of Columns, not
		/// pixels.
		/// </summary>
		public virtual int ColumnScrollValue 
		{
			get { return _columnScrollValue; }
			set
			{
				int newVal = value;
				if(newVal != _columnScrollValue)
				{
					_columnScrollValue = newVal;

					if
						(
							UseColumnScroll &&
							(IsColumnScrollVisibled) &&
							(newVal != _hsbColumnScrollBar.Value)
						)
					{
						_hsbColumnScrollBar.Value = newVal;
					}
				}
			}
		}
		private int _columnScrollValue;

		#endregion

		#region ColumnScrollMaxValue

		/// <summary>
		/// Returns Int32.MinValue when the horizontal bar is hidden, which stops the
		/// column-scrolling loops before their first step.
		/// </summary>
		public virtual int ColumnScrollMaxValue
		{
			get
			{
				if
					(
						UseColumnScroll &&
						IsColumnScrollVisibled
					)
				{
					return _hsbColumnScrollBar.Maximum;
				}
				return Int32.MinValue;
			}
		}

		#endregion

		#region UseRowScroll

		/// <summary>
		/// Changing this resets the row scroll to 0 and shows or hides the bar container directly.
		/// It bypasses the IsRowScrollVisibled setter, which would ignore the call while the flag
		/// is off.
		/// </summary>
		protected bool UseRowScroll
		{
			get { return _useRowScroll; }
			set
			{
				bool newVal = value;
				if (newVal != _useRowScroll)
				{
					_useRowScroll = newVal;
                    ClearRowScrollValue();
					// When the flag turns on, the bar container becomes visible even before
					// AdjustScrollBars decides whether rows overflow; the next Redraw(true)
					// corrects it.
					_pnlRowScrollBarContainer.Visible = newVal;
				}
			}
		}
		private bool _useRowScroll;

		#endregion

		#region UseColumnScroll

		/// <summary>
		/// Column counterpart of UseRowScroll, with the same reset-then-show order.
		/// </summary>
		protected bool UseColumnScroll
		{
			get { return _useColumnScroll; }
			set
			{
				bool newVal = value;
				if (newVal != _useColumnScroll)
				{
					_useColumnScroll = newVal;
					ClearColumnScrollValue();
					_pnlColumnScrollBarContainer.Visible = newVal;
				}
			}
		}
		private bool _useColumnScroll;

		#endregion

		//================================================================
		//	Components
		//----------------------------------------------------------------

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The horizontal bar fills its container and reports user scrolling through
		/// _hsbColumnScrollBar_Scroll.
		/// </summary>
		private System.Windows.Forms.HScrollBar _hsbColumnScrollBar;
		/// <summary>
		/// Docked at the bottom of the body container. It also holds the corner filler docked to
		/// its right.
		/// </summary>
		private System.Windows.Forms.Panel _pnlColumnScrollBarContainer;
		/// <summary>
		/// The vertical bar fills its container and reports user scrolling through
		/// _vsbRowScrollBar_Scroll.
		/// </summary>
		private System.Windows.Forms.VScrollBar _vsbRowScrollBar;
		private System.Windows.Forms.Panel _pnlRowScrollBarContainer;
		/// <summary>
		/// Host for the body panel's AsPanel, added by AttachBodyPanel.
		/// </summary>
		private System.Windows.Forms.Panel _pnlBody;
		/// <summary>
		/// Corner block at the left of the top strip. AdjustColumnHeaderPanel sets its width to
		/// match the left header strip so the two stay lined up.
		/// </summary>
		private System.Windows.Forms.Panel _pnlRowColumnHeaderContainer;
		private System.Windows.Forms.Panel _pnlRowColumnScrollBarContainer;
		/// <summary>
		/// Left strip holding _pnlColumnHeader; its width is set from the column header panel's
		/// columns.
		/// </summary>
		private System.Windows.Forms.Panel _pnlColumnHeaderContainer;
		private System.Windows.Forms.Panel _pnlColumnHeader;
		/// <summary>
		/// Top strip holding the corner block and _pnlRowHeader; its height is set from the row
		/// header panel's rows.
		/// </summary>
		private System.Windows.Forms.Panel _pnlRowHeaderContainer;
		private System.Windows.Forms.Panel _pnlBodyContainer;
		private System.Windows.Forms.Panel _pnlRowHeader;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// WinForms docks controls in reverse of the order they were added. The top strip therefore
		/// claims the full width first, the left strip takes the remaining height, and the body
		/// container fills the rest. Inside the body container, the bottom bar is docked before the
		/// right bar, so the horizontal bar spans the full width. That is why it carries a 17-pixel
		/// corner filler under the vertical bar.
		/// </summary>
		private void InitializeComponent()
		{
            this._hsbColumnScrollBar = new System.Windows.Forms.HScrollBar();
            this._pnlColumnScrollBarContainer = new System.Windows.Forms.Panel();
            this._pnlRowColumnScrollBarContainer = new System.Windows.Forms.Panel();
            this._vsbRowScrollBar = new System.Windows.Forms.VScrollBar();
            this._pnlRowScrollBarContainer = new System.Windows.Forms.Panel();
            this._pnlRowColumnHeaderContainer = new System.Windows.Forms.Panel();
            this._pnlColumnHeaderContainer = new System.Windows.Forms.Panel();
            this._pnlColumnHeader = new System.Windows.Forms.Panel();
            this._pnlRowHeaderContainer = new System.Windows.Forms.Panel();
            this._pnlRowHeader = new System.Windows.Forms.Panel();
            this._pnlBodyContainer = new System.Windows.Forms.Panel();
            this._pnlBody = new System.Windows.Forms.Panel();
            this._pnlColumnScrollBarContainer.SuspendLayout();
            this._pnlRowScrollBarContainer.SuspendLayout();
            this._pnlColumnHeaderContainer.SuspendLayout();
            this._pnlRowHeaderContainer.SuspendLayout();
            this._pnlBodyContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _hsbColumnScrollBar
            // 
            this._hsbColumnScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._hsbColumnScrollBar.Location = new System.Drawing.Point(0, 0);
            this._hsbColumnScrollBar.Name = "_hsbColumnScrollBar";
            this._hsbColumnScrollBar.Size = new System.Drawing.Size(321, 17);
            this._hsbColumnScrollBar.TabIndex = 0;
            this._hsbColumnScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this._hsbColumnScrollBar_Scroll);
            // 
            // _pnlColumnScrollBarContainer
            // 
            this._pnlColumnScrollBarContainer.Controls.Add(this._hsbColumnScrollBar);
            this._pnlColumnScrollBarContainer.Controls.Add(this._pnlRowColumnScrollBarContainer);
            this._pnlColumnScrollBarContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlColumnScrollBarContainer.Location = new System.Drawing.Point(0, 228);
            this._pnlColumnScrollBarContainer.Name = "_pnlColumnScrollBarContainer";
            this._pnlColumnScrollBarContainer.Size = new System.Drawing.Size(338, 17);
            this._pnlColumnScrollBarContainer.TabIndex = 1;
            // 
            // _pnlRowColumnScrollBarContainer
            // 
            this._pnlRowColumnScrollBarContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlRowColumnScrollBarContainer.Location = new System.Drawing.Point(321, 0);
            this._pnlRowColumnScrollBarContainer.Name = "_pnlRowColumnScrollBarContainer";
            this._pnlRowColumnScrollBarContainer.Size = new System.Drawing.Size(17, 17);
            this._pnlRowColumnScrollBarContainer.TabIndex = 0;
            // 
            // _vsbRowScrollBar
            // 
            this._vsbRowScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._vsbRowScrollBar.Location = new System.Drawing.Point(0, 0);
            this._vsbRowScrollBar.Name = "_vsbRowScrollBar";
            this._vsbRowScrollBar.Size = new System.Drawing.Size(17, 228);
            this._vsbRowScrollBar.TabIndex = 0;
            this._vsbRowScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this._vsbRowScrollBar_Scroll);
            // 
            // _pnlRowScrollBarContainer
            // 
            this._pnlRowScrollBarContainer.Controls.Add(this._vsbRowScrollBar);
            this._pnlRowScrollBarContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlRowScrollBarContainer.Location = new System.Drawing.Point(321, 0);
            this._pnlRowScrollBarContainer.Name = "_pnlRowScrollBarContainer";
            this._pnlRowScrollBarContainer.Size = new System.Drawing.Size(17, 228);
            this._pnlRowScrollBarContainer.TabIndex = 8;
            // 
            // _pnlRowColumnHeaderContainer
            // 
            this._pnlRowColumnHeaderContainer.BackColor = System.Drawing.Color.White;
            this._pnlRowColumnHeaderContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlRowColumnHeaderContainer.Location = new System.Drawing.Point(0, 0);
            this._pnlRowColumnHeaderContainer.Name = "_pnlRowColumnHeaderContainer";
            this._pnlRowColumnHeaderContainer.Size = new System.Drawing.Size(62, 55);
            this._pnlRowColumnHeaderContainer.TabIndex = 0;
            // 
            // _pnlColumnHeaderContainer
            // 
            this._pnlColumnHeaderContainer.Controls.Add(this._pnlColumnHeader);
            this._pnlColumnHeaderContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlColumnHeaderContainer.Location = new System.Drawing.Point(0, 55);
            this._pnlColumnHeaderContainer.Name = "_pnlColumnHeaderContainer";
            this._pnlColumnHeaderContainer.Size = new System.Drawing.Size(62, 245);
            this._pnlColumnHeaderContainer.TabIndex = 6;
            // 
            // _pnlColumnHeader
            // 
            this._pnlColumnHeader.BackColor = System.Drawing.Color.White;
            this._pnlColumnHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlColumnHeader.Location = new System.Drawing.Point(0, 0);
            this._pnlColumnHeader.Name = "_pnlColumnHeader";
            this._pnlColumnHeader.Size = new System.Drawing.Size(62, 245);
            this._pnlColumnHeader.TabIndex = 0;
            // 
            // _pnlRowHeaderContainer
            // 
            this._pnlRowHeaderContainer.Controls.Add(this._pnlRowHeader);
            this._pnlRowHeaderContainer.Controls.Add(this._pnlRowColumnHeaderContainer);
            this._pnlRowHeaderContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlRowHeaderContainer.Location = new System.Drawing.Point(0, 0);
            this._pnlRowHeaderContainer.Name = "_pnlRowHeaderContainer";
            this._pnlRowHeaderContainer.Size = new System.Drawing.Size(400, 55);
            this._pnlRowHeaderContainer.TabIndex = 5;
            // 
            // _pnlRowHeader
            // 
            this._pnlRowHeader.BackColor = System.Drawing.Color.White;
            this._pnlRowHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlRowHeader.Location = new System.Drawing.Point(62, 0);
            this._pnlRowHeader.Name = "_pnlRowHeader";
            this._pnlRowHeader.Size = new System.Drawing.Size(338, 55);
            this._pnlRowHeader.TabIndex = 1;
            // 
            // _pnlBodyContainer
            // 
            this._pnlBodyContainer.Controls.Add(this._pnlBody);
            this._pnlBodyContainer.Controls.Add(this._pnlRowScrollBarContainer);
            this._pnlBodyContainer.Controls.Add(this._pnlColumnScrollBarContainer);
            this._pnlBodyContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlBodyContainer.Location = new System.Drawing.Point(62, 55);
            this._pnlBodyContainer.Name = "_pnlBodyContainer";
            this._pnlBodyContainer.Size = new System.Drawing.Size(338, 245);
            this._pnlBodyContainer.TabIndex = 1;
            // 
            // _pnlBody
            // 
            this._pnlBody.BackColor = System.Drawing.Color.White;
            this._pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlBody.Location = new System.Drawing.Point(0, 0);
            this._pnlBody.Name = "_pnlBody";
            this._pnlBody.Size = new System.Drawing.Size(321, 228);
            this._pnlBody.TabIndex = 9;
            // 
            // CgGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlBodyContainer);
            this.Controls.Add(this._pnlColumnHeaderContainer);
            this.Controls.Add(this._pnlRowHeaderContainer);
            this.Name = "CgGrid";
            this.Size = new System.Drawing.Size(400, 300);
            this._pnlColumnScrollBarContainer.ResumeLayout(false);
            this._pnlRowScrollBarContainer.ResumeLayout(false);
            this._pnlColumnHeaderContainer.ResumeLayout(false);
            this._pnlRowHeaderContainer.ResumeLayout(false);
            this._pnlBodyContainer.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
        
        //================================================================
        //	Event Handlers
        //----------------------------------------------------------------

        #region OnLoad

        protected override void OnLoad(EventArgs e)
        {
            // The base load handling runs first, so the control and its designer children already
            // exist before the panels are attached.
            base.OnLoad(e);

            // Panels are attached here, not in the constructor, so InitializeComponent has already
            // created the host panels they are added to.
            InitializeUserControl();
        }

        #endregion

        #region ProcessDialogKey

        /// <summary>
        /// Handles navigation keys before the form can use them to move focus. Returning true tells
        /// WinForms the key was consumed.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool isProcessed = true;

            Keys key = keyData;

            // Arrow keys move the active cell and may change the scroll value. They redraw without
            // re-layout, because the header and scroll-bar sizes do not change.
            switch(key)
            {
                case Keys.Up:
                    MoveUpActiveCell();
                    Redraw(false);
                    break;
                case Keys.Down:
                    MoveDownActiveCell();
                    Redraw(false);
                    break;
                case Keys.Left:
                    MoveLeftActiveCell();
                    Redraw(false);
                    break;
                case Keys.Right:
                    MoveRightActiveCell();
                    Redraw(false);
                    break;
                // Enter and F2 both start editing the active cell. No redraw is issued here, so
                // any repaint is left to the body panel.
                case Keys.Enter: case Keys.F2:
                    BeginEditActiveCell();
                    break;
                default:
                    // Every other key keeps the base behaviour, including Tab focus movement, and
                    // its handled flag is returned as given.
                    isProcessed = base.ProcessDialogKey(keyData);
                    break;
            }

            return isProcessed;
        }

        #endregion

        #region OnResize

        /// <summary>
        /// A size change can alter whether scroll bars are needed, so the full Adjust pass runs
        /// before repainting.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Redraw(true) recomputes header sizes and scroll bar visibility before the panels are
            // invalidated.
            Redraw(true);
        }

        #endregion

        #region OnMouseWheel

        /// <summary>
        /// Scrolls by one visible row per wheel event, whatever the size of Delta. For example,
        /// Delta 120 moves up and Delta -240 still moves down one row.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (UseRowScroll && IsRowScrollVisibled)
            {
                int oldValue = RowScrollValue;
                int newValue = Int32.MinValue;
                // A positive Delta (wheel turned away from the user) steps back toward row 0. A
                // Delta of exactly 0 leaves newValue at the sentinel, and nothing happens.
                if (e.Delta > 0)
                {
                    newValue = GetRowScrollValueByDecrement(oldValue, 1);
                }
                else if (e.Delta < 0)
                {
                    newValue = GetRowScrollNewValueByIncrement(oldValue, 1);
                }

                // The sentinel check skips the edit commit and the redraw when no direction was
                // chosen.
                if (newValue != Int32.MinValue)
                {
                    // Any open edit is committed (isCancel false) before the rows shift, so the
                    // editor is not left over a different row.
                    EndEditActiveCell(false);
                    RowScrollValue = newValue;
                    Redraw(false);
                }
            }
        }

        #endregion

        #region _vsbRowScrollBar_Scroll, _hsbColumnScrollBar_Scroll

        /// <summary>
        /// Both bar events forward to the virtual OnRowScroll/OnColumnScroll, so subclasses can
        /// change scroll handling.
        /// </summary>
        private void _vsbRowScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            OnRowScroll(sender, e);
        }
        private void _hsbColumnScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            OnColumnScroll(sender, e);
        }

        #endregion

        #region RotateMouseWheel

        /// <summary>
        /// Lets other code push a wheel event into this grid's wheel handling as if the grid had
        /// received it.
        /// </summary>
        public void RotateMouseWheel(MouseEventArgs mouseEventArgs)
        {
            OnMouseWheel(mouseEventArgs);
        }

        #endregion

        #region Redraw

        /// <summary>
        /// The isAdjusted argument chooses between a full relayout plus repaint and a repaint only.
        /// </summary>
        public virtual void Redraw(bool isAdjusted)
        {
            if(IsPrint == false)
            {
                // Adjust is only needed when header contents, row/column counts or control size
                // may have changed.
                if (isAdjusted)
                {
                    Adjust();
                }

                // Invalidate only queues a repaint of each panel. The actual drawing happens later
                // in each panel's paint handling.
                this.RowHeaderPanel.AsPanel.Invalidate();
                this.ColumnHeaderPanel.AsPanel.Invalidate();
                this.BodyPanel.AsPanel.Invalidate();
            }
        }

        #endregion

        #region DrawByPrinter

        public virtual Rectangle DrawByPrinter(
                                                Graphics graphics,
                                                Rectangle drawArea,
                                                IgPrintArgs printArgs
                                              )
        {
            Rectangle returnRetentlyDrawMaxArea = drawArea;
            
            return returnRetentlyDrawMaxArea;
        }

        #endregion

        //================================================================
        //	Methods
        //----------------------------------------------------------------

        #region AddRow

        public virtual void AddRow()
        {
            // The header strip across the top is kept at one row. Its first row is created on the
            // first add, and later adds leave it alone.
            if(RowHeaderPanel.Rows.Count <= 0)
            {
                RowHeaderPanel.AddRow();
            }

            // The left header panel and the body each get a row, keeping their row counts equal so
            // an index names the same row in both.
            this.ColumnHeaderPanel.AddRow();
            this.BodyPanel.AddRow();
        }

        #endregion

        #region AddRow(row)

        /// <summary>
        /// Same as AddRow(), except the body receives the caller's row object while the left header
        /// panel creates its own.
        /// </summary>
        public virtual void AddRow(IgRow row)
        {
            if (RowHeaderPanel.Rows.Count <= 0)
            {
                RowHeaderPanel.AddRow();
            }

            this.ColumnHeaderPanel.AddRow();
            this.BodyPanel.AddRow(row);
        }
        #endregion

        #region InsertRow

        /// <summary>
        /// The index goes to both the left header panel and the body, so it must be valid for both
        /// collections.
        /// </summary>
        public virtual void InsertRow(int index)
        {
            if (RowHeaderPanel.Rows.Count <= 0)
            {
                RowHeaderPanel.AddRow();
            }

            this.ColumnHeaderPanel.InsertRow(index);
            this.BodyPanel.InsertRow(index);
        }
        /// <summary>
        /// Inserts the caller's row into the body at the index, while the left header panel inserts
        /// a new row at the same index.
        /// </summary>
        public virtual void InsertRow(int index, IgRow row)
        {
            if (RowHeaderPanel.Rows.Count <= 0)
            {
                RowHeaderPanel.AddRow();
            }

            this.ColumnHeaderPanel.InsertRow(index);
            this.BodyPanel.InsertRow(index, row);
        }

        #endregion

        #region RemoveRow

        /// <summary>
        /// Before removing, it looks at the row now shown at the top of the body. If that row is
        /// the last one and the grid is scrolled, the scroll steps back one. For example, with 10
        /// rows and row 9 at the top at scroll 9, the scroll becomes 8 so a row stays in view.
        /// </summary>
        public virtual void RemoveRow(int index)
        {
            // Client Y 0 is the top edge of the body panel, so this is the first row currently
            // shown there.
            IgRow row = this.BodyPanel.GetRowAtClientY(0);

            if(CgInstanceUtil.IsAlived(row))
            {
                int rowsCount = this.BodyPanel.Rows.Count;
                int lastIndex = rowsCount - 1;

                int rowIndex = row.Index;

                // The check ignores which index is being removed; only the top row's position
                // decides the step back.
                if((rowIndex == lastIndex) && (RowScrollValue > 0))
                {
                    RowScrollValue--;
                }
            }

            // Removes by looking up the row objects at the index in each panel; the top header
            // strip keeps its row.
            this.ColumnHeaderPanel.RemoveRow(this.ColumnHeaderPanel.Rows[index]);
            this.BodyPanel.RemoveRow(this.BodyPanel.Rows[index]);
        }

        #endregion

        #region AddColumn

        /// <summary>
        /// Column counterpart of AddRow. The left header strip is kept at one column, while the top
        /// header and the body each get a new column.
        /// </summary>
        public virtual void AddColumn()
        {
            // The left header panel only receives its first column; later calls add columns only
            // to the top header and the body.
            if (ColumnHeaderPanel.Columns.Count <= 0)
            {
                ColumnHeaderPanel.AddColumn();
            }

            this.RowHeaderPanel.AddColumn();
            this.BodyPanel.AddColumn();
        }

        #endregion

        #region InsertColumn

        /// <summary>
        /// The index is applied to both the top header panel and the body, so it must be valid in
        /// both.
        /// </summary>
        public virtual void InsertColumn(int index)
        {
            if (ColumnHeaderPanel.Columns.Count <= 0)
            {
                ColumnHeaderPanel.AddColumn();
            }

            this.RowHeaderPanel.InsertColumn(index);
            this.BodyPanel.InsertColumn(index);
        }

        #endregion

        #region RemoveColumn

        /// <summary>
        /// Mirrors RemoveRow. If the leftmost shown column is the last column and the grid is
        /// scrolled right, the column scroll steps back one first.
        /// </summary>
        public virtual void RemoveColumn(int index)
        {
            // Client X 0 is the left edge of the body panel, so this is the first column currently
            // shown.
            IgColumn column = this.BodyPanel.GetColumnAtClientX(0);

            if (CgInstanceUtil.IsAlived(column))
            {
                int columnsCount = this.BodyPanel.Columns.Count;
                int lastIndex = columnsCount - 1;

                int columnIndex = column.Index;

                if ((columnIndex == lastIndex) && (ColumnScrollValue > 0))
                {
                    ColumnScrollValue--;
                }
            }

            // Removes the column objects at the index from the top header and the body; the left
            // header strip keeps its column.
            this.RowHeaderPanel.RemoveColumn(this.RowHeaderPanel.Columns[index]);
            this.BodyPanel.RemoveColumn(this.BodyPanel.Columns[index]);
        }

        #endregion

        #region Clear

        /// <summary>
        /// Empties all three panels. The scroll values and bar ranges stay as they are until the
        /// next Redraw(true).
        /// </summary>
        public virtual void Clear()
        {
            RowHeaderPanel.Clear();
            ColumnHeaderPanel.Clear();
            BodyPanel.Clear();
        }

        #endregion

        #region RowScroll

        /// <summary>
        /// The body panel moves the active cell first. The grid then scrolls until the active
        /// cell's row is in view, comparing in grid coordinates.
        /// </summary>
        public virtual void MoveUpActiveCell()
        {
            // If this leaves no active cell, no scrolling is attempted.
            BodyPanel.MoveUpActiveCell();

            if (BodyPanel.IsExistsActiveCell)
            {
                IgCell activeCell = BodyPanel.ActiveCell;
                Rectangle clientArea = BodyPanel.AsPanel.ClientRectangle;
                Rectangle gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                int oldValue = this.RowScrollValue;
                // Row above the visible area: step the scroll back one index at a time, at most
                // oldValue steps, so it cannot go below 0.
                if (activeCell.OwnerRow.Top < gridArea.Top)
                {
                    for (int i = oldValue; i > 0; i--)
                    {
                        // The visible grid area depends on the current scroll, so it is recomputed
                        // after every step.
                        gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                        {
                            // Stops once the row is the first one shown, even if its top is still
                            // clipped, or once its top is inside the area.
                            IgRow firstRow = this.BodyPanel.GetRowAtClientY(0);
                            if (
                                    (activeCell.OwnerRow.Equals(firstRow)) ||
                                    (activeCell.OwnerRow.Top >= gridArea.Top)
                                )
                            {
                                break;
                            }
                        }

                        RowScrollValue--;
                    }
                }
                else if (activeCell.OwnerRow.Bottom > gridArea.Bottom)
                {
                    // Row below the visible area: step forward one index at a time. The loop is
                    // bounded by RowScrollMaxValue, which is the sentinel when the bar is hidden,
                    // so then no step is taken.
                    for (int i = oldValue; i < RowScrollMaxValue; i++)
                    {
                        gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                        {
                            IgRow firstRow = this.BodyPanel.GetRowAtClientY(0);
                            if (
                                    (activeCell.OwnerRow.Equals(firstRow)) ||
                                    (activeCell.OwnerRow.Bottom <= gridArea.Bottom)
                                )
                            {
                                break;
                            }
                        }

                        RowScrollValue++;
                    }
                }
            }
        }

        /// <summary>
        /// Like MoveUpActiveCell, but a row above the view is reached by jumping straight to its
        /// index instead of stepping.
        /// </summary>
        public virtual void MoveDownActiveCell()
        {
            BodyPanel.MoveDownActiveCell();

            if (BodyPanel.IsExistsActiveCell)
            {
                IgCell activeCell = BodyPanel.ActiveCell;
                Rectangle clientArea = BodyPanel.AsPanel.ClientRectangle;
                Rectangle gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                int oldValue = this.RowScrollValue;
                if (activeCell.OwnerRow.Top < gridArea.Top)
                {
                    // Jumping sets the scroll to the row's own index, which assumes row indexes
                    // and scroll positions use the same numbering.
                    RowScrollValue = activeCell.OwnerRow.Index;
                }
                else if (activeCell.OwnerRow.Bottom > gridArea.Bottom)
                {
                    // Scrolls forward step by step until the row's bottom fits or the row is the
                    // first one shown, bounded by the bar maximum.
                    for (int i = oldValue; i < RowScrollMaxValue; i++)
                    {
                        gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                        {
                            IgRow firstRow = this.BodyPanel.GetRowAtClientY(0);
                            if (
                                    (activeCell.OwnerRow.Equals(firstRow)) ||
                                    (activeCell.OwnerRow.Bottom <= gridArea.Bottom)
                                )
                            {
                                break;
                            }
                        }

                        RowScrollValue++;
                    }
                }
            }
        }

        #endregion

        #region ColumnScroll

        /// <summary>
        /// Column counterpart of MoveUpActiveCell: after the body moves the active cell left, the
        /// grid scrolls until that column is in view.
        /// </summary>
        public virtual void MoveLeftActiveCell()
        {
            BodyPanel.MoveLeftActiveCell();

            if (BodyPanel.IsExistsActiveCell)
            {
                IgCell activeCell = BodyPanel.ActiveCell;
                Rectangle clientArea = BodyPanel.AsPanel.ClientRectangle;
                Rectangle gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                int oldValue = this.ColumnScrollValue;
                // Column left of view: step back, bounded by oldValue, recomputing the area each
                // time. Column right of view: step forward, bounded by ColumnScrollMaxValue.
                if (activeCell.OwnerColumn.Left < gridArea.Left)
                {
                    for (int i = oldValue; i > 0; i--)
                    {
                        gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                        {
                            IgColumn firstColumn = this.BodyPanel.GetColumnAtClientX(0);
                            if (
                                    (activeCell.OwnerColumn.Equals(firstColumn)) ||
                                    (activeCell.OwnerColumn.Left >= gridArea.Left)
                                )
                            {
                                break;
                            }
                        }

                        ColumnScrollValue--;
                    }
                }
                else if (activeCell.OwnerColumn.Right > gridArea.Right)
                {
                    for (int i = oldValue; i < ColumnScrollMaxValue; i++)
                    {
                        gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                        {
                            IgColumn firstColumn = this.BodyPanel.GetColumnAtClientX(0);
                            if (
                                    (activeCell.OwnerColumn.Equals(firstColumn)) ||
                                    (activeCell.OwnerColumn.Right <= gridArea.Right)
                                )
                            {
                                break;
                            }
                        }

                        ColumnScrollValue++;
                    }
                }
            }
        }

        /// <summary>
        /// Column counterpart of MoveDownActiveCell. A column left of the view is reached by
        /// jumping to its index; one to the right is reached by stepping.
        /// </summary>
        public virtual void MoveRightActiveCell()
        {
            BodyPanel.MoveRightActiveCell();

            if (BodyPanel.IsExistsActiveCell)
            {
                IgCell activeCell = BodyPanel.ActiveCell;
                Rectangle clientArea = BodyPanel.AsPanel.ClientRectangle;
                Rectangle gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                int oldValue = this.ColumnScrollValue;
                if (activeCell.OwnerColumn.Left < gridArea.Left)
                {
                    // Jumps straight to the column's index, as MoveDownActiveCell does for rows.
                    ColumnScrollValue = activeCell.OwnerColumn.Index;
                }
                else if (activeCell.OwnerColumn.Right > gridArea.Right)
                {
                    for (int i = oldValue; i < ColumnScrollMaxValue; i++)
                    {
                        gridArea = BodyPanel.ConvertRectangleToGrid(clientArea);

                        {
                            IgColumn firstColumn = this.BodyPanel.GetColumnAtClientX(0);
                            if (
                                    (activeCell.OwnerColumn.Equals(firstColumn)) ||
                                    (activeCell.OwnerColumn.Right <= gridArea.Right)
                                )
                            {
                                break;
                            }
                        }

                        ColumnScrollValue++;
                    }
                }
            }
        }

        #endregion

        #region ActiveCell

        /// <summary>
        /// Only the body panel can start an edit; headers are never put into edit mode from here.
        /// </summary>
        public void BeginEditActiveCell()
        {
            BodyPanel.BeginEditActiveCell();
        }

        /// <summary>
        /// All three panels are told to end editing, with the same isCancel flag. Any panel could
        /// hold the active editor.
        /// </summary>
        public void EndEditActiveCell(bool isCancel)
        {
            RowHeaderPanel.EndEditActiveCell(isCancel);
            ColumnHeaderPanel.EndEditActiveCell(isCancel);
            BodyPanel.EndEditActiveCell(isCancel);
        }

        #endregion

        #region OnRowScroll, OnColumnScroll

        /// <summary>
        /// Turns a scroll-bar event into a row index. The result is written back to e.NewValue so
        /// the bar lands on the computed row rather than its own guess.
        /// </summary>
        protected virtual void OnRowScroll(object sender, ScrollEventArgs e)
        {
            if (UseRowScroll && IsRowScrollVisibled)
            {
                // Int32.MinValue comes back for event types not mapped (such as EndScroll, First
                // or Last), and those are ignored.
                int newValue = GetRowScrollNewValue(e);
                if (newValue != Int32.MinValue)
                {
                    EndEditActiveCell(false);
                    // ScrollEventArgs.NewValue is settable, and the scroll bar adopts the value
                    // left there when the event returns.
                    e.NewValue = newValue;
                    // The bar already takes e.NewValue, so the property setter's own bar update is
                    // skipped when the values already match.
                    RowScrollValue = e.NewValue;
                    Redraw(false);
                }
            }
        }
        /// <summary>
        /// Column counterpart of OnRowScroll, using the horizontal bar and the column step helpers.
        /// </summary>
        protected virtual void OnColumnScroll(object sender, ScrollEventArgs e)
        {
            if (UseColumnScroll && IsColumnScrollVisibled)
            {
                int newValue = GetColumnScrollNewValue(e);
                if (newValue != Int32.MinValue)
                {
                    EndEditActiveCell(false);
                    e.NewValue = newValue;
                    ColumnScrollValue = e.NewValue;
                    Redraw(false);
                }
            }
        }

        #endregion

        //================================================================
        //	Utility Operations
        //----------------------------------------------------------------

        #region Adjust

        protected virtual void Adjust()
        {
            // Header strips are sized before the scroll bars, which are judged from the body
            // container's size.
            AdjustRowHeaderPanel();
            AdjustColumnHeaderPanel();
            // Decides whether the scroll bars are shown and sets their ranges.
            AdjustScrollBars();
        }

        #endregion

        //================================================================
        //	Operations
        //----------------------------------------------------------------

        #region InitializeInstance, TerminateInstance

        private void InitializeInstance()
        {
            // Fields are written directly here because the property setters would touch controls
            // that InitializeComponent has not created yet.
            _isPrint = false;

            _useRowScroll = true;
            _rowScrollValue = 0;

            _useColumnScroll = true;
            _columnScrollValue = 0;

            // These virtual factory calls run during construction. A subclass override executes
            // before the subclass constructor body, so it cannot rely on fields that constructor
            // sets.
            _rowHeaderPanel = CreateRowHeaderPanel();
            _columnHeaderPanel = CreateColumnHeaderPanel();
            _bodyPanel = CreateBodyPanel();
        }

        private void TerminateInstance()
        {
        }

        #endregion

        #region CreateRowHeaderPanel, CreateColumnHeaderPanel, CreateBodyPanel

        /// <summary>
        /// The three factories can be overridden to supply different panel implementations behind
        /// the same interfaces.
        /// </summary>
        protected virtual IgRowHeaderPanel CreateRowHeaderPanel()
        {
            return new CgRowHeaderPanel();
        }

        protected virtual IgColumnHeaderPanel CreateColumnHeaderPanel()
        {
            return new CgColumnHeaderPanel();
        }

        protected virtual IgBodyPanel CreateBodyPanel()
        {
            return new CgBodyPanel();
        }

        #endregion

        #region DisposeRowHeaderPanel, DisposeColumnHeaderPanel, DisposeBodyPanel

        private void DisposeRowHeaderPanel()
        {
            if (CgInstanceUtil.IsAlived(_rowHeaderPanel))
            {
                Panel panel = _rowHeaderPanel.AsPanel;
                if (_pnlRowHeader.Controls.Contains(panel))
                {
                    _pnlRowHeader.Controls.Remove(panel);
                }

                _rowHeaderPanel.Dispose();
            }

            _rowHeaderPanel = null;
        }

        private void DisposeColumnHeaderPanel()
        {
            if (CgInstanceUtil.IsAlived(_columnHeaderPanel))
            {
                Panel panel = _columnHeaderPanel.AsPanel;
                if (_pnlColumnHeader.Controls.Contains(panel))
                {
                    _pnlColumnHeader.Controls.Remove(panel);
                }

                _columnHeaderPanel.Dispose();
            }

            _columnHeaderPanel = null;
        }

        private void DisposeBodyPanel()
        {
            if (CgInstanceUtil.IsAlived(_bodyPanel))
            {
                Panel panel = _bodyPanel.AsPanel;
                if (_pnlBody.Controls.Contains(panel))
                {
                    _pnlBody.Controls.Remove(panel);
                }

                _bodyPanel.Dispose();
            }

            _bodyPanel = null;
        }

        #endregion

        #region UpdateUserControl

        /// <summary>
        /// Called once from OnLoad to attach all three panels.
        /// </summary>
        private void InitializeUserControl()
        {
            UpdateUserControl(EpUpdateMode.Initialize);
        }

        /// <summary>
        /// Only the Initialize mode reaches the attach steps; any other mode returns immediately.
        /// </summary>
        private void UpdateUserControl(EpUpdateMode updateMode)
		{
			// 업데이트 종류에 따른 예외 처리 수행

			switch (updateMode)
			{
				case EpUpdateMode.Initialize:
					break;
				default:
					return;
			}

            // 헤더 패널을 부착한다
            AttachRowHeaderPanel();
            AttachColumnHeaderPanel();

            // 바디 패널을 부착한다
            AttachBodyPanel();
        }

        #endregion

        #region AttachRowHeaderPanel, AttachColumnHeaderPanel, AttachBodyPanel

        /// <summary>
        /// Each attach sets the panel's OwnerGrid, docks it to fill, and adds it to its host panel.
        /// Calling an attach twice would add the same panel again.
        /// </summary>
        private void AttachRowHeaderPanel()
        {
            // OwnerGrid is set before the panel is added to the host, so the panel already knows
            // its grid when it is added.
            RowHeaderPanel.OwnerGrid = this;
            RowHeaderPanel.AsPanel.Dock = DockStyle.Fill;

            this._pnlRowHeader.Controls.Add(RowHeaderPanel.AsPanel);
        }

        private void AttachColumnHeaderPanel()
        {
            ColumnHeaderPanel.OwnerGrid = this;
            ColumnHeaderPanel.AsPanel.Dock = DockStyle.Fill;

            this._pnlColumnHeader.Controls.Add(ColumnHeaderPanel.AsPanel);
        }

        private void AttachBodyPanel()
        {
            BodyPanel.OwnerGrid = this;
            BodyPanel.AsPanel.Dock = DockStyle.Fill;

            this._pnlBody.Controls.Add(BodyPanel.AsPanel);
        }

        #endregion

        #region Adjust

        /// <summary>
        /// The top header strip's height follows its rows' bottom edge plus one pixel. For example,
        /// Bottom 54 gives 55, and a Bottom of 0 gives a height of 0 and hides the strip.
        /// </summary>
        private void AdjustRowHeaderPanel()
        {
            int height = RowHeaderPanel.Rows.Bottom;
            // The extra pixel is added only when there is content, so an empty header collapses
            // fully.
            height = (height > 0) ? (height + 1) : (0);

            this._pnlRowHeaderContainer.Height = height;
            this._pnlRowHeaderContainer.Visible = (height > 0);
        }

        /// <summary>
        /// The left header strip's width follows its columns' right edge plus one pixel, hidden at
        /// 0.
        /// </summary>
        private void AdjustColumnHeaderPanel()
        {
            int width = ColumnHeaderPanel.Columns.Right;
            width = (width > 0) ? (width + 1) : (0);

            this._pnlColumnHeaderContainer.Width = width;
            this._pnlColumnHeaderContainer.Visible = (width > 0);

            // The corner block in the top strip takes the same width, keeping the top header
            // aligned with the body below.
            this._pnlRowColumnHeaderContainer.Width = width;
            this._pnlRowColumnHeaderContainer.Visible = (width > 0);
        }

        /// <summary>
        /// Uses two passes, because showing one bar shrinks the space and can make the other
        /// necessary. For example, with a body of 338x245, rows ending at 240 and columns ending at
        /// 400: the first pass needs only the horizontal bar. The height then drops to 228, so the
        /// rows now overflow and the vertical bar is needed too.
        /// </summary>
        private void AdjustScrollBars()
        {
            // Size is a struct, so these adjustments work on a local copy and do not resize the
            // container.
            Size bodySize = _pnlBodyContainer.Size;
            bool isVisibledRow = false;
            if (UseRowScroll)
            {
                isVisibledRow = (BodyPanel.Rows.Bottom > bodySize.Height);
            }

            bool isVisibledColumn = false;
            if (UseColumnScroll)
            {
                isVisibledColumn = (BodyPanel.Columns.Right > bodySize.Width);
            }

            // Space is taken away only for bars the first pass found necessary.
            if (isVisibledRow)
            {
                bodySize.Width -= this._pnlRowScrollBarContainer.Width;
            }

            if (isVisibledColumn)
            {
                bodySize.Height -= this._pnlColumnScrollBarContainer.Height;
            }

            // The second pass does not check UseRowScroll/UseColumnScroll. When a flag is off, the
            // visibility setters below ignore the result.
            isVisibledRow = (BodyPanel.Rows.Bottom > bodySize.Height);
            isVisibledColumn = (BodyPanel.Columns.Right > bodySize.Width);

            // Ranges are in item indexes with a step of one. For example, 12 rows give Maximum 11.
            // The range is only rewritten when the bar will be shown; hiding it resets it through
            // the Clear methods.
            if (isVisibledRow)
            {
                int rowsCount = BodyPanel.Rows.Count;
                this._vsbRowScrollBar.Minimum = 0;
                // With no rows, Maximum is 0 so Minimum and Maximum still form a valid range.
                this._vsbRowScrollBar.Maximum = (rowsCount > 0) ? (rowsCount - 1) : (0);
                this._vsbRowScrollBar.SmallChange = 1;
                this._vsbRowScrollBar.LargeChange = 1;
            }

            if (isVisibledColumn)
            {
                int columnsCount = BodyPanel.Columns.Count;
                this._hsbColumnScrollBar.Minimum = 0;
                this._hsbColumnScrollBar.Maximum = (columnsCount > 0) ? (columnsCount - 1) : (0);
                this._hsbColumnScrollBar.SmallChange = 1;
                this._hsbColumnScrollBar.LargeChange = 1;
            }

            // Row visibility is set first, because the column setter reads IsRowScrollVisibled to
            // decide whether the corner filler shows.
            IsRowScrollVisibled = isVisibledRow;
            IsColumnScrollVisibled = isVisibledColumn;
        }

        #endregion

        #region RowScroll

        /// <summary>
        /// Resets the bar's range and value to 0 before the stored value, so the property setter
        /// never pushes a value outside the bar's range.
        /// </summary>
        private void ClearRowScrollValue()
        {
			// RowScroll Clear

            _vsbRowScrollBar.Minimum = 0;
            _vsbRowScrollBar.Maximum = 0;
            _vsbRowScrollBar.Value = 0;

            // With the bar already at 0, the setter only updates the stored field.
            RowScrollValue = 0;
        }

        /// <summary>
        /// Maps a scroll-bar event to a target row index. A small step moves one visible row, a
        /// large step moves five, and thumb drags use the bar's own value, even on a hidden row.
        /// </summary>
        private int GetRowScrollNewValue(ScrollEventArgs scrollEventArgs)
		{
			// RowScroll New Value

			int oldValue = scrollEventArgs.OldValue;

			// Int32.MinValue stays as the result for event types not listed, such as First, Last
			// and EndScroll, so the caller can tell "no change".
			int newValue = Int32.MinValue;
            switch (scrollEventArgs.Type)
            {
            case ScrollEventType.SmallDecrement:
                newValue = GetRowScrollValueByDecrement(oldValue, 1);
                break;
            case ScrollEventType.LargeDecrement:
                // A large step is a fixed five visible rows, not a page. This matches LargeChange
                // being set to 1 in AdjustScrollBars.
                newValue = GetRowScrollValueByDecrement(oldValue, 5);
                break;
            case ScrollEventType.SmallIncrement:
                newValue = GetRowScrollNewValueByIncrement(oldValue, 1);
                break;
            case ScrollEventType.LargeIncrement:
                newValue = GetRowScrollNewValueByIncrement(oldValue, 5);
                break;
                // Thumb movement is taken as given, without skipping hidden rows.
                case ScrollEventType.ThumbPosition: case ScrollEventType.ThumbTrack:
                    newValue = scrollEventArgs.NewValue;
                    break;
            }

			return newValue;
		}

        /// <summary>
        /// Walks back from the row before oldValue, counting only visible rows, and returns the
        /// index where the count reaches decrement. For example, from 8 with decrement 5 and rows 6
        /// and 5 hidden, it visits 7, 4, 3, 2 and 1 and returns 1.
        /// </summary>
        private int GetRowScrollValueByDecrement(int oldValue, int decrement)
        {
            int minimum = _vsbRowScrollBar.Minimum;

            int visibledCount = 0;
            // Indexes BodyPanel.Rows directly, so the bar's range must not exceed the body's row
            // count.
            for (int i = oldValue - 1; i >= minimum; i--)
            {
                if (BodyPanel.Rows[i].IsVisibled)
                {
                    visibledCount++;
                    if (visibledCount >= decrement)
                    {
                        return i;
                    }
                }
            }

            // When fewer visible rows exist before oldValue, it falls back to the bar's Minimum,
            // even if that row is hidden.
            return minimum;
        }

        /// <summary>
        /// Walks forward from the row after oldValue and returns the index of the increment-th
        /// visible row. For example, from 2 with increment 1 and row 3 hidden, it returns 4.
        /// </summary>
        private int GetRowScrollNewValueByIncrement(int oldValue, int increment)
        {
            int maximum = _vsbRowScrollBar.Maximum;

            int visibledCount = 0;
            // The walk stops at the bar's Maximum, which AdjustScrollBars sets to the last row
            // index.
            for (int i = oldValue + 1; i <= maximum; i++)
            {
                if (BodyPanel.Rows[i].IsVisibled)
                {
                    visibledCount++;
                    if (visibledCount >= increment)
                    {
                        return i;
                    }
                }
            }

            // Falls back to Maximum when not enough visible rows follow, whether or not that last
            // row is visible.
            return maximum;
        }

        #endregion

        #region ColumnScroll

        /// <summary>
        /// Column counterpart of ClearRowScrollValue: the bar is reset before the stored value so
        /// the setter stays within range.
        /// </summary>
        private void ClearColumnScrollValue()
        {
			// ColumnScroll Clear

            this._hsbColumnScrollBar.Minimum = 0;
            this._hsbColumnScrollBar.Maximum = 0;
            this._hsbColumnScrollBar.Value = 0;

            ColumnScrollValue = 0;
        }

        /// <summary>
        /// Column counterpart of GetRowScrollNewValue: one visible column per small step, five per
        /// large step, and the thumb value as given.
        /// </summary>
        private int GetColumnScrollNewValue(ScrollEventArgs scrollEventArgs)
		{
			// ColumnScroll New Value

			int oldValue = scrollEventArgs.OldValue;

			// The sentinel is returned for unmapped event types, so OnColumnScroll makes no
			// change.
			int newValue = Int32.MinValue;
            switch (scrollEventArgs.Type)
            {
				case ScrollEventType.SmallDecrement:
                    newValue = GetColumnScrollNewValueByDecrement(oldValue, 1);
					break;
				case ScrollEventType.LargeDecrement:
                    newValue = GetColumnScrollNewValueByDecrement(oldValue, 5);
					break;
				case ScrollEventType.SmallIncrement:
                    newValue = GetColumnScrollNewValueByIncrement(oldValue, 1);
					break;
				case ScrollEventType.LargeIncrement:
                    newValue = GetColumnScrollNewValueByIncrement(oldValue, 5);
					break;
				case ScrollEventType.ThumbPosition: case ScrollEventType.ThumbTrack:
					newValue = scrollEventArgs.NewValue;
					break;
			}

			return newValue;
        }

        /// <summary>
        /// Counts visible columns backward from oldValue - 1, stopping at the bar's Minimum. For
        /// example, from 3 with decrement 1 and column 2 hidden, it returns 1.
        /// </summary>
        private int GetColumnScrollNewValueByDecrement(int oldValue, int decrement)
        {
            int minimum = _hsbColumnScrollBar.Minimum;

            int visibledCount = 0;
            for (int i = oldValue - 1; i >= minimum; i--)
            {
                if (BodyPanel.Columns[i].IsVisibled)
                {
                    visibledCount++;
                    if (visibledCount >= decrement)
                    {
                        return i;
                    }
                }
            }

            return minimum;
        }

        /// <summary>
        /// Counts visible columns forward from oldValue + 1 up to the bar's Maximum. It returns
        /// Maximum when too few visible columns remain.
        /// </summary>
        private int GetColumnScrollNewValueByIncrement(int oldValue, int increment)
        {
            int maximum = _hsbColumnScrollBar.Maximum;

            int visibledCount = 0;
            for (int i = oldValue + 1; i <= maximum; i++)
            {
                if (BodyPanel.Columns[i].IsVisibled)
                {
                    visibledCount++;
                    if (visibledCount >= increment)
                    {
                        return i;
                    }
                }
            }

            return maximum;
        }

        #endregion
    }
}
