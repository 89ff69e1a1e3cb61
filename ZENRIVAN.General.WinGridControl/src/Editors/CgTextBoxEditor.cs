/*
 * Text box used as an in-place editor for one grid cell. It is created with its panel and cell and
 * takes the cell's value font, editor area and value text. It turns Enter, Up, Down and Escape
 * into ends of the cell edit and, for all but Escape, moves of the active cell on the panel's
 * grid. Enter arrives through ProcessDialogKey, while the arrow keys and Escape arrive through
 * OnKeyDown. Disposing with disposing true drops the panel and cell references.
 */
using System;

using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.Cells;


namespace ZENRIVAN.General.WinGridControl.Editors
{
	public class CgTextBoxEditor: CgDisposableTextBox
	{
		#region Fields

		private IgGridPanel							_ownerGridPanel;
		private IgCell								_ownerCell;

		#endregion

		#region Constructors and Destructor

		public CgTextBoxEditor(IgGridPanel ownerGridPanel, IgCell ownerCell)
		{
			InitializeInstance(ownerGridPanel, ownerCell);
		}
		~CgTextBoxEditor()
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

		#region Properties

		protected bool IsValidOwnerGridPanel
		{
			get { return CgInstanceUtil.IsAlived(_ownerGridPanel); }
		}
		protected IgGridPanel OwnerGridPanel
		{
			get { return _ownerGridPanel; }
		}

		protected bool IsValidOwnerCell
		{
			get { return CgInstanceUtil.IsAlived(_ownerCell); }
		}
		protected IgCell OwnerCell
		{
			get { return _ownerCell; }
		}

		#endregion

		#region Overridden Methods (Control)

		protected override bool ProcessDialogKey(Keys keyData)
		{
			IgGridPanel ownerGridPanel = OwnerGridPanel;
			IgCell ownerCell = OwnerCell;
			bool result = true;			

			switch (keyData)
			{
				case Keys.Enter:
					// The edit is ended on this editor's cell before the active cell moves. Redraw
					// then refreshes the grid after the move.
					ownerCell.EndEdit(false);

					ownerGridPanel.OwnerGrid.MoveDownActiveCell();
					ownerGridPanel.OwnerGrid.Redraw(false);
					break;
				// Keys other than Enter are passed to the base text box so its normal dialog-key
				// handling is kept.
				default:
					result = base.ProcessDialogKey(keyData);
					break;
			}

			ownerGridPanel = null;
			ownerCell = null;

			return result;
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			IgGridPanel ownerGridPanel = OwnerGridPanel;
			IgCell ownerCell = OwnerCell;			

			switch (e.KeyCode)
			{
				case Keys.Up:
					ownerCell.EndEdit(false);

					ownerGridPanel.OwnerGrid.MoveUpActiveCell();
					ownerGridPanel.OwnerGrid.Redraw(false);
					break;
				case Keys.Down:
					ownerCell.EndEdit(false);

					ownerGridPanel.OwnerGrid.MoveDownActiveCell();
					ownerGridPanel.OwnerGrid.Redraw(false);
					break;
				case Keys.Escape:
					// Escape calls EndEdit with true, unlike Enter, Up and Down, and moves no
					// cell.
					ownerCell.EndEdit(true);
					break;
				default:
					base.OnKeyDown(e);
					break;
			}

			ownerGridPanel = null;
			ownerCell = null;
		}

		#endregion

		#region Other Methods

		private void InitializeInstance(IgGridPanel ownerGridPanel, IgCell ownerCell)
		{
			_ownerGridPanel = ownerGridPanel;
			_ownerCell = ownerCell;

			Font = ownerCell.ValueFont.CreateFont();

			// AutoSize is turned off before Bounds is set so the box keeps the full height of the
			// cell's editor area instead of sizing itself to the font.
			AutoSize = false;

			BorderStyle = BorderStyle.Fixed3D;
			// The editor area is converted to the panel's client coordinates so the box is placed
			// over the cell inside the panel.
			Bounds = ownerGridPanel.ConvertRectangleToClient(ownerCell.EditorArea);
			// Convert.ToString returns an empty string for a null value, so an empty cell opens
			// with empty text.
			Text = Convert.ToString(ownerCell.Value);

			HideSelection = true;
		}
		private void TerminateInstance()
		{
			_ownerGridPanel = null;
			_ownerCell = null;
		}

		#endregion
	}
}
