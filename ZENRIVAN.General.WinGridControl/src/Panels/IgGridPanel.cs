/*
 * Contract for one panel of the grid, a disposable panel that owns its row and column collections,
 * the active cell, line styling and an editable flag. Points move between client coordinates and
 * grid coordinates through the Convert methods. Cells, rows and columns can be found from either
 * coordinate space, with rows looked up by Y and columns by X. Cells are hooked one at a time
 * through AddCellValueChangedHandler and RemoveCellValueChangedHandler, and the panel exposes
 * CellValueChangedEvent with the same argument type as IgCell.ValueChangedEvent. Row and column
 * methods either create and return a new item or take one built by the caller. Removal is by
 * object, not by index.
 */
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinFramework.Events;

namespace ZENRIVAN.General.WinGridControl.Panels
{
    public interface IgGridPanel : IgDisposablePanel
    {
        //============================
        IgGrid OwnerGrid
        {
            // Settable, so the grid link is assigned from outside the panel; check
            // IsValidOwnerGrid before using it.
            get; set;
        }
        //----------------------------
        bool IsValidOwnerGrid
        {
            get;
        }
        //----------------------------
        bool IsPrint
        {
            // Getter only here, so the panel cannot change its own print state; IgGrid.IsPrint is
            // the settable one.
            get;
        }
        //----------------------------
        EgDrawMode DrawMode
        {
            // Read-only EgDrawMode, either Combine or Separate; no member here changes it.
            get;
        }
        //============================
        IgRowCollection Rows
        {
            // IgRowCollection adds Top, Left and Bottom edges, a visible-row count, CalculateTop,
            // and FindAtY, alongside the panel's own GetRowAtGridY.
            get;
        }
        //----------------------------
        IgColumnCollection Columns
        {
            // IgColumnCollection mirrors the row collection, with Top, Left, Right, CalculateLeft
            // and FindAtX.
            get;
        }
        //-------------------------------------------------------------------------------
        event GeneralHandler<IgEventArgs> ActiveCellChangedEvent;
        //----------------------------
        event GeneralHandler<IgCellValueChangedEventArgs> CellValueChangedEvent;
        //-------------------------------------------------------------------------------
        //============================
        //Cell
        //============================
        IgCell ActiveCell
        {
            get;
            // Settable directly. The four MoveUp/Down/Left/RightActiveCell methods also change it
            // and return a bool result. ActiveCellChangedEvent is the event tied to this property
            // by name.
            set;
        }
        //----------------------------
        bool IsExistsActiveCell
        {
            // Reports whether an active cell exists. IsActiveCellEditing, BeginEditActiveCell and
            // EndEditActiveCell all act on that cell.
            get;
        }
        //----------------------------
        bool IsActiveCellEditing
        {
            get;
        }
        //============================
        EgSelectionMode SelectionMode
        {
            // Takes an EgSelectionMode: None, Row, Column or Cell.
            get; set;
        }
        //============================
        //Line
        //============================
        EgLineStyle LineStyle
        {
            // LineStyle, LineColor and LineWidth are set separately and together describe the
            // panel's lines.
            get; set;
        }
        //----------------------------
        Color LineColor
        {
            get; set;
        }
        //----------------------------
        float LineWidth
        {
            // A float, the same width type that GDI+ pens use.
            get; set;
        }
        //============================
        bool CanEdit
        {
            // CgColumnHeaderPanel sets this to false in its constructor.
            get; set;
        }
        //-------------------------------------------------------------------------------
        void Redraw();
        //----------------------------
        void DrawByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs);
        //-------------------------------------------------------------------------------
        //Rows
        //-------------------------------------------------------------------------------
        IgRow AddRow();
        //============================
        void AddRow(IgRow row);
        //============================
        IgRow InsertRow(int index);
        //============================
        void InsertRow(int index, IgRow row);
        //============================
        void RemoveRow(IgRow row);
        //----------------------------
        IgRow GetRowAtClientY(int y);
        //----------------------------
        IgRow GetRowAtGridY(int y);
        //-------------------------------------------------------------------------------
        //Columns
        //-------------------------------------------------------------------------------
        IgColumn AddColumn();
        //============================
        IgColumn InsertColumn(int index);
        //============================
        void RemoveColumn(IgColumn column);
        //----------------------------
        IgColumn GetColumnAtClientX(int x);
        //----------------------------
        IgColumn GetColumnAtGridX(int x);
        //-------------------------------------------------------------------------------
        void Clear();
        //-------------------------------------------------------------------------------
        void AddCellValueChangedHandler(IgCell cell);
        //============================
        void RemoveCellValueChangedHandler(IgCell cell);
        //-------------------------------------------------------------------------------
        bool MoveUpActiveCell();
        //============================
        bool MoveDownActiveCell();
        //============================
        bool MoveLeftActiveCell();
        //============================
        bool MoveRightActiveCell();
        //============================
        void BeginEditActiveCell();
        //============================
        void EndEditActiveCell(bool isCancel);
        //============================
        IgCell GetCellAtClientPoint(Point point);
        //============================
        IgCell GetCellAtGridPoint(Point point);
        //-------------------------------------------------------------------------------
        void AddControl(Control control);
        //============================
        void RemoveControl(Control control);
        //-------------------------------------------------------------------------------
        int ConvertXToGrid(int x);
        //============================
        int ConvertXToClient(int x);
        //============================
        int ConvertYToGrid(int y);
        //============================
        int ConvertYToClient(int y);
        //============================
        Point ConvertPointToGrid(int x, int y);
        //============================
        Point ConvertPointToGrid(Point point);
        //============================
        Point ConvertPointToClient(int x, int y);
        //============================
        Point ConvertPointToClient(Point point);
        //============================
        Rectangle ConvertRectangleToGrid(Rectangle rectangle);
        //============================
        Rectangle ConvertRectangleToClient(Rectangle rectangle);
        //-------------------------------------------------------------------------------
    }
}
