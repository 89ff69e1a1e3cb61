/*
 * Holds a grid's row and column collections, tracks a single active cell and paints the visible
 * rows onto a WinForms panel. Rows and columns come from overridable factory methods, and every
 * structural change first ends any edit on the active cell. When a subclass enables scrolling,
 * conversion from client to grid coordinates adds the position of the first scrolled row or
 * column. Hit-testing, mouse tool requests and the Move methods all build on that conversion. Any
 * change of the active cell passes through ChangeActiveCell, which ends editing and clears the old
 * selection before marking the new cell, and its row or column, according to SelectionMode.
 */
namespace ZENRIVAN.General.WinGridControl.Panels {
  using ZENRIVAN.General.ComFramework.Utils;
  using ZENRIVAN.General.WinFramework.Applications.Prints;
  using ZENRIVAN.General.WinFramework.Events;
  using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
  using ZENRIVAN.General.WinFramework.Tools.MouseTools;
  using ZENRIVAN.General.WinGridControl.Cells;
  using ZENRIVAN.General.WinGridControl.MouseTools;
  using ZENRIVAN.General.WinGridControl.RowColumns;
  using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
  using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Windows.Forms;

  #region CgGridPanel

  /// <summary>
  /// Subclasses must override CreateRow and CreateColumn before calling the argument-less AddRow,
  /// InsertRow, AddColumn or InsertColumn, because the base versions throw.
  /// </summary>
  public class CgGridPanel : CgMouseUsablePanel, IgGridPanel {
    #region private members

    private const EgSelectionMode _DEFAULT_SELECTION_MODE = EgSelectionMode.None;
    private const EgLineStyle _DEFAULT_LINE_STYLE = EgLineStyle.Both;
    private const float _DEFAULT_WIDTH_LINE_D = 1F;
    private const float _DEFAULT_WIDTH_LINE_P = 0.1F;

    private IgGrid _ownerGrid;
    private IgRowCollection _rows;
    private IgColumnCollection _columns;
    private EgSelectionMode _selectionMode;
    private EgLineStyle _lineStyle;
    private Color _lineColor;
    /// <summary>
    /// Two separate line widths are kept, one for the display (D) and one for printing (P);
    /// LineWidth picks between them by IsPrint at the moment of the call.
    /// </summary>
    private float _lineWidthD;
    private float _lineWidthP;
    /// <summary>
    /// Apart from initialization and teardown, this is changed only through ChangeActiveCell, so
    /// the previous cell always has its edit ended and its selection cleared first.
    /// </summary>
    private IgCell _activeCell;
    private bool _canEdit;

    /// <summary>
    /// Delegate fields that back the custom add/remove event accessors below; they hold null until
    /// the first handler is added.
    /// </summary>
    private GeneralHandler<IgEventArgs> _activeCellChangedEvent;
    private GeneralHandler<IgCellValueChangedEventArgs> _cellValueChangedEvent;
    #endregion

    #region  private readonly members

    /// <summary>
    /// Light gray default line color, held in a readonly instance field because a Color cannot be a
    /// compile-time constant.
    /// </summary>
    private readonly Color _DEFAULT_COLOR_LINE = Color.FromArgb(192, 192, 192);
    #endregion

    #region  constructor

    public CgGridPanel() {
      InitializeInstance();
    }

    ~CgGridPanel() {
      Dispose(false);
    }
    #endregion

    #region overridden methods

    /// <summary>
    /// TerminateInstance runs only when disposing is true, so a call with false leaves the rows,
    /// columns and handler lists untouched.
    /// </summary>
    protected override void DisposeCore(bool disposing) {
      if (disposing) {
        TerminateInstance();
      }
      base.DisposeCore(disposing);
    }
    #endregion

    #region IgGridColumn member

    public IgGrid OwnerGrid {
      get { return _ownerGrid; }
      set {
        IgGrid ownerGrid = value;
        _ownerGrid = ownerGrid;
      }
    }

    public bool IsValidOwnerGrid {
      get {
        return CgInstanceUtil.IsAlived(_ownerGrid);
      }
    }
    /// <summary>
    /// When the owner grid is not alive this is false, and the panel then behaves as it does on
    /// screen.
    /// </summary>
    public bool IsPrint {
      get { return IsValidOwnerGrid && OwnerGrid.IsPrint; }
    }
    #endregion

    #region IgGridColumn members (virtual)

    /// <summary>
    /// The base panel always reports Combine; subclasses can override this to report a different
    /// mode.
    /// </summary>
    public virtual EgDrawMode DrawMode {
      get {
        return EgDrawMode.Combine;
      }
    }
    #endregion

    #region IgGridPanel member

    public IgRowCollection Rows {
      get { return _rows; }
    }

    public IgColumnCollection Columns {
      get { return _columns; }
    }

    public event GeneralHandler<IgEventArgs> ActiveCellChangedEvent {
      add {
        GeneralHandler<IgEventArgs> activeCellChangedHandler = value;
        _activeCellChangedEvent = (GeneralHandler<IgEventArgs>)System.Delegate.Combine(_activeCellChangedEvent, activeCellChangedHandler);
      }
      // Removing a null handler, or removing from an empty list, is ignored. Delegate.Remove
      // yields null once the last handler is gone.
      remove {
        GeneralHandler<IgEventArgs> activeCellChangedHandler = value;
        if (!CgInstanceUtil.IsNull(activeCellChangedHandler) && !CgInstanceUtil.IsNull(_activeCellChangedEvent)) {
          _activeCellChangedEvent = (GeneralHandler<IgEventArgs>)System.Delegate.Remove(_activeCellChangedEvent, activeCellChangedHandler);
        }
      }
    }

    public event GeneralHandler<IgCellValueChangedEventArgs> CellValueChangedEvent {
      add {
        GeneralHandler<IgCellValueChangedEventArgs> cellValueChangedHandler = value;
        _cellValueChangedEvent = (GeneralHandler<IgCellValueChangedEventArgs>)System.Delegate.Combine(_cellValueChangedEvent, cellValueChangedHandler);
      }
      remove {
        GeneralHandler<IgCellValueChangedEventArgs> cellValueChangedHandler = value;
        if (!CgInstanceUtil.IsNull(cellValueChangedHandler) && !CgInstanceUtil.IsNull(_cellValueChangedEvent)) {
          _cellValueChangedEvent = (GeneralHandler<IgCellValueChangedEventArgs>)System.Delegate.Remove(_cellValueChangedEvent, cellValueChangedHandler);
        }
      }
    }
    public IgCell ActiveCell {
      get { return _activeCell; }
      // Assigning the current cell does nothing. A live cell is accepted only when SelectionMode
      // is not None and the cell's CanActive is true; otherwise it is silently ignored and no
      // event fires. A value that is not alive, such as null, clears the active cell and raises
      // the event.
      set {
        IgCell activeCell = value;
        if (activeCell != _activeCell) {
          if (CgInstanceUtil.IsAlived(activeCell)) {
            if (SelectionMode != EgSelectionMode.None && activeCell.CanActive) {
              ChangeActiveCell(activeCell);
              RaiseActiveCellChangedEvent();
            }
          }
          else {
            ChangeActiveCell(null);
            RaiseActiveCellChangedEvent();
          }
        }
      }
    }

    public bool IsExistsActiveCell {
      get { return CgInstanceUtil.IsAlived(_activeCell); }
    }

    public bool IsActiveCellEditing {
      get { return IsExistsActiveCell && ActiveCell.IsEditing; }
    }

    public EgSelectionMode SelectionMode {
      get { return _selectionMode; }
      // Changing the mode clears the active cell through ChangeActiveCell, and this path does not
      // raise ActiveCellChangedEvent.
      set {
        EgSelectionMode selectionMode = value;
        if (_selectionMode != selectionMode) {
          _selectionMode = selectionMode;
          ChangeActiveCell(null);
        }
      }
    }

    public EgLineStyle LineStyle {
      get { return _lineStyle; }
      // As with SelectionMode, a real change drops the active cell without raising the event.
      set {
        EgLineStyle lineStyle = value;
        if (_lineStyle != lineStyle) {
          _lineStyle = lineStyle;
          ChangeActiveCell(null);
        }
      }
    }

    public Color LineColor {
      get { return _lineColor; }
      // Only the stored color changes; nothing is invalidated here, so a repaint must be requested
      // separately.
      set {
        Color lineColor = value;
        if (_lineColor != lineColor) {
          _lineColor = lineColor;
        }
      }
    }

    public float LineWidth {
      get { return IsPrint ? _lineWidthP : _lineWidthD; }
      // For example, while printing, setting 0.2 changes only the print width and the display
      // width stays at 1. Only a change to the display width clears the active cell.
      set {
        float lineWidth = value;
        if (IsPrint) {
          if (lineWidth != _lineWidthP) {
            _lineWidthP = lineWidth;
          }
        }
        else {
          if (lineWidth != _lineWidthD) {
            _lineWidthD = lineWidth;
            ChangeActiveCell(null);
          }
        }
      }
    }

    public bool CanEdit {
      get { return _canEdit; }
      // Turning editing off ends any current edit without cancelling it. BeginEditActiveCell
      // checks this flag before starting a new edit.
      set {
        bool canEdit = value;
        _canEdit = canEdit;
        if (!canEdit) {
          EndEditActiveCell(false);
        }
      }
    }
    #endregion

    #region IgGridPanel members (virtual)

    /// <summary>
    /// Both default to false, so the coordinate conversions add no offset and drawing starts at row
    /// and column 0.
    /// </summary>
    protected virtual bool CanRowScroll {
      get { return false; }
    }
    protected virtual bool CanColumnScroll {
      get { return false; }
    }
    #endregion

    #region overridden methods

    /// <summary>
    /// The panel paints only on screen; printed output goes through DrawByPrinter instead. The
    /// pixel page unit keeps row heights and column lefts in client pixels.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e) {
      if (!IsPrint) {
        e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
        e.Graphics.PageUnit = GraphicsUnit.Pixel;
        DrawByDisplay(e.Graphics, ClientRectangle);
      }
    }
    #endregion

    #region event handler (internal)

    private void OnCellValueChangedInternal(object sender, IgCellValueChangedEventArgs e) {
      OnCellValueChanged(sender, e);
    }
    #endregion

    #region CgMouseUsablePanel methods

    /// <summary>
    /// The mouse location is converted to grid coordinates before hit-testing, so the cell passed
    /// to the tool is null when the pointer lies outside every row or column.
    /// </summary>
    protected override IgMouseToolRequest CreateMouseToolRequest(MouseEventArgs mouseEventArgs) {
      MouseEventArgs sourceMouseEventArgs = mouseEventArgs;
      IgCell cell = GetCellAtClientPoint(sourceMouseEventArgs.Location);
      IgGridMouseToolArgs gridMouseToolArgs = new CgGridMouseToolArgs(cell);
      return new CgMouseToolRequest(this, sourceMouseEventArgs, gridMouseToolArgs);
    }
    #endregion

    #region methods

    /// <summary>
    /// Invalidate is skipped while printing, so no screen repaint is queued during a print pass.
    /// </summary>
    public void Redraw() {
      if (!IsPrint) {
        Invalidate();
      }
    }

    public virtual void DrawByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs) {
      DrawGridByPrinter(graphics, drawArea, printArgs);
    }

    public virtual IgRow AddRow() {
      EndEditActiveCell(false);
      IgRow row = CreateRow();
      Rows.Add(row);
      return row;
    }

    /// <summary>
    /// Cell i is attached to column i, so the cells of a supplied row must line up with Columns by
    /// position.
    /// </summary>
    public virtual void AddRow(IgRow row) {
      EndEditActiveCell(false);
      row.OwnerGridPanel = this;
      for (int i = 0; i < row.Cells.Count; i++) {
        row.Cells[i].Attach(row, Columns[i]);
      }
      Rows.Add(row);
    }

    public virtual IgRow InsertRow(int index) {
      EndEditActiveCell(false);
      IgRow row = CreateRow();
      Rows.Insert(index, row);
      return row;
    }

    public virtual void InsertRow(int index, IgRow row) {
      EndEditActiveCell(false);
      row.OwnerGridPanel = this;
      for (int i = 0; i < row.Cells.Count; i++) {
        row.Cells[i].Attach(row, Columns[i]);
      }
      Rows.Insert(index, row);
    }

    /// <summary>
    /// The row is disposed after removal, so the caller must not use it afterwards.
    /// </summary>
    public virtual void RemoveRow(IgRow row) {
      EndEditActiveCell(false);
      Rows.Remove(row);
      row.Dispose();
      row = null;
    }

    public IgRow GetRowAtClientY(int y) {
      return GetRowAtGridY(ConvertYToGrid(y));
    }

    public IgRow GetRowAtGridY(int y) {
      return Rows.FindAtY(y);
    }

    /// <summary>
    /// A matching cell is added to every existing row, so each row keeps one cell per column.
    /// </summary>
    public virtual IgColumn AddColumn() {
      EndEditActiveCell(false);
      IgColumn column = CreateColumn();
      Columns.Add(column);
      foreach (IgRow row in Rows) {
        row.AddCell(column);
      }
      return column;
    }

    public virtual IgColumn InsertColumn(int index) {
      EndEditActiveCell(false);
      IgColumn column = CreateColumn();
      Columns.Insert(index, column);
      foreach (IgRow row in Rows) {
        row.InsertCell(index, column);
      }
      return column;
    }

    /// <summary>
    /// The index is read before the column is removed, and the cell at that index is removed and
    /// disposed from each row first. Only then are the column itself removed and disposed.
    /// </summary>
    public virtual void RemoveColumn(IgColumn column) {
      EndEditActiveCell(false);
      int index = column.Index;
      foreach (IgRow row in Rows) {
        IgCell cell = row.Cells[index];
        row.Cells.Remove(cell);
        cell.Dispose();
        cell = null;
      }
      Columns.Remove(column);
      column.Dispose();
      column = null;
    }

    public IgColumn GetColumnAtClientX(int x) {
      return GetColumnAtGridX(ConvertXToGrid(x));
    }

    public IgColumn GetColumnAtGridX(int x) {
      return Columns.FindAtX(x);
    }

    /// <summary>
    /// Both collections are disposed and replaced with new instances, so any Rows or Columns
    /// references taken earlier point to discarded collections.
    /// </summary>
    public void Clear() {
      ClearRows();
      ClearColumns();
    }
    #endregion

    #region CgGridPanel members (new)

    /// <summary>
    /// A new delegate for the same method and target compares equal to an earlier one, so the
    /// matching -= in RemoveCellValueChangedHandler detaches it.
    /// </summary>
    public void AddCellValueChangedHandler(IgCell cell) {
      cell.ValueChangedEvent += new GeneralHandler<IgCellValueChangedEventArgs>(OnCellValueChangedInternal);
    }

    public void RemoveCellValueChangedHandler(IgCell cell) {
      cell.ValueChangedEvent -= new GeneralHandler<IgCellValueChangedEventArgs>(OnCellValueChangedInternal);
    }

    /// <summary>
    /// Scans upward in the same column, skipping hidden rows and cells that cannot be active. For
    /// example, from row 3 with row 2 hidden and row 1 able to activate, the active cell moves to
    /// row 1. Returns false at the top or when there is no active cell.
    /// </summary>
    public bool MoveUpActiveCell() {
      if (IsExistsActiveCell) {
        int rowIndex = ActiveCell.OwnerRow.Index;
        int columnIndex = ActiveCell.OwnerColumn.Index;
        for (int i = rowIndex - 1; i >= 0; i--) {
          IgRow row = Rows[i];
          IgCell cell = row.Cells[columnIndex];
          if (row.IsVisibled && cell.CanActive) {
            ActiveCell = cell;
            return true;
          }
        }
      }
      return false;
    }

    public bool MoveDownActiveCell() {
      if (IsExistsActiveCell) {
        int rowIndex = ActiveCell.OwnerRow.Index;
        int columnIndex = ActiveCell.OwnerColumn.Index;
        for (int i = rowIndex + 1; i < Rows.Count; i++) {
          IgRow row = Rows[i];
          IgCell cell = row.Cells[columnIndex];
          if (row.IsVisibled && cell.CanActive) {
            ActiveCell = cell;
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Horizontal moves check only the cell's CanActive, not visibility, and stay within the active
    /// cell's row.
    /// </summary>
    public bool MoveLeftActiveCell() {
      if (IsExistsActiveCell) {
        int rowIndex = ActiveCell.OwnerRow.Index;
        int columnIndex = ActiveCell.OwnerColumn.Index;
        for (int i = columnIndex - 1; i >= 0; i--) {
          IgCell cell = Rows[rowIndex].Cells[i];
          if (cell.CanActive) {
            ActiveCell = cell;
            return true;
          }
        }
      }
      return false;
    }

    public bool MoveRightActiveCell() {
      if (IsExistsActiveCell) {
        int rowIndex = ActiveCell.OwnerRow.Index;
        int columnIndex = ActiveCell.OwnerColumn.Index;
        for (int i = columnIndex + 1; i < Columns.Count; i++) {
          IgCell cell = Rows[rowIndex].Cells[i];
          if (cell.CanActive) {
            ActiveCell = cell;
            return true;
          }
        }
      }
      return false;
    }

    public void BeginEditActiveCell() {
      if (CanEdit && IsExistsActiveCell) {
        ActiveCell.BeginEdit();
      }
    }

    /// <summary>
    /// isCancel is passed straight to the cell. Every internal caller passes false, so edits are
    /// ended rather than cancelled.
    /// </summary>
    public void EndEditActiveCell(bool isCancel) {
      if (IsExistsActiveCell) {
        ActiveCell.EndEdit(isCancel);
      }
    }

    public IgCell GetCellAtClientPoint(Point point) {
      return GetCellAtGridPoint(ConvertPointToGrid(point));
    }

    /// <summary>
    /// A cell is returned only when both the row and the column are found, and it is read by their
    /// indexes; otherwise the result is null.
    /// </summary>
    public IgCell GetCellAtGridPoint(Point point) {
      IgRow ownerRow = Rows.FindAtY(point.Y);
      IgColumn ownerColumn = Columns.FindAtX(point.X);
      if (CgInstanceUtil.IsAlived(ownerRow) && CgInstanceUtil.IsAlived(ownerColumn)) {
        return Rows[ownerRow.Index].Cells[ownerColumn.Index];
      }
      return null;
    }

    /// <summary>
    /// The Contains check keeps a control from being added twice.
    /// </summary>
    public void AddControl(Control control) {
      if (!Controls.Contains(control)) {
        Controls.Add(control);
      }
    }

    public void RemoveControl(Control control) {
      if (Controls.Contains(control)) {
        Controls.Remove(control);
      }
    }

    /// <summary>
    /// For example, with ColumnScrollValue 2 and column 2 at Left 150, client x 10 becomes grid x
    /// 160. A scroll value at or past Columns.Count leaves x unchanged.
    /// </summary>
    public int ConvertXToGrid(int x) {
      if (CanColumnScroll && OwnerGrid.ColumnScrollValue < Columns.Count) {
        x += Columns[OwnerGrid.ColumnScrollValue].Left;
      }
      return x;
    }

    public int ConvertXToClient(int x) {
      if (CanColumnScroll && OwnerGrid.ColumnScrollValue < Columns.Count) {
        x -= Columns[OwnerGrid.ColumnScrollValue].Left;
      }
      return x;
    }

    /// <summary>
    /// This is the same offset as the X conversion, taken from the Top of the row at
    /// RowScrollValue.
    /// </summary>
    public int ConvertYToGrid(int y) {
      if (CanRowScroll && OwnerGrid.RowScrollValue < Rows.Count) {
        y += Rows[OwnerGrid.RowScrollValue].Top;
      }
      return y;
    }

    public int ConvertYToClient(int y) {
      if (CanRowScroll && OwnerGrid.RowScrollValue < Rows.Count) {
        y -= Rows[OwnerGrid.RowScrollValue].Top;
      }
      return y;
    }

    public Point ConvertPointToGrid(int x, int y) {
      return ConvertPointToGrid(new Point(x, y));
    }

    /// <summary>
    /// Point is a struct, so changing the parameter here does not change the caller's value.
    /// </summary>
    public Point ConvertPointToGrid(Point point) {
      point.X = ConvertXToGrid(point.X);
      point.Y = ConvertYToGrid(point.Y);
      return point;
    }

    public Point ConvertPointToClient(int x, int y) {
      return ConvertPointToClient(new Point(x, y));
    }

    public Point ConvertPointToClient(Point point) {
      point.X = ConvertXToClient(point.X);
      point.Y = ConvertYToClient(point.Y);
      return point;
    }

    /// <summary>
    /// Only the location is shifted; width and height are kept.
    /// </summary>
    public Rectangle ConvertRectangleToGrid(Rectangle rectangle) {
      Rectangle rect = rectangle;
      Point p = ConvertPointToGrid(rect.Location);
      return new Rectangle(p.X, p.Y, rect.Width, rect.Height);
    }

    public Rectangle ConvertRectangleToClient(Rectangle rectangle) {
      Rectangle rect = rectangle;
      Point p = ConvertPointToClient(rect.Location);
      return new Rectangle(p.X, p.Y, rect.Width, rect.Height);
    }
    #endregion

    #region CgGridPanel members

    /// <summary>
    /// Overrides should call the base method so that CellValueChangedEvent is still raised.
    /// </summary>
    protected virtual void OnCellValueChanged(object sender, IgCellValueChangedEventArgs e) {
      RaiseCellValueChangedEvent(sender, e);
    }

    /// <summary>
    /// The base factory throws the exception built by CgDebugUtil.ThrowMustOverride; AddColumn and
    /// InsertColumn rely on CreateColumn in the same way.
    /// </summary>
    protected virtual IgRow CreateRow() {
      throw CgDebugUtil.ThrowMustOverride(this, "CreateRow()");
    }

    protected virtual IgColumn CreateColumn() {
      throw CgDebugUtil.ThrowMustOverride(this, "CreateColumn()");
    }

    protected virtual void DrawByDisplay(Graphics graphics, Rectangle drawArea) {
      DrawGridByDisplay(graphics, drawArea);
    }

    /// <summary>
    /// Tops and lefts are recalculated from the scroll start, then rows are stacked downward by
    /// height, skipping hidden rows, until drawY reaches the bottom. For example, with an area from
    /// 0 to 100 and rows 30 high scrolled to row 2, rows 2 to 5 draw at 0, 30, 60 and 90. The next
    /// drawY is 120, which stops the loop.
    /// </summary>
    protected virtual void DrawGridByDisplay(Graphics graphics, Rectangle drawArea) {
      int rowScrollValue = CanRowScroll ? OwnerGrid.RowScrollValue : 0;
      int rowScrollEnd = Rows.Count - 1;
      int columnScrollValue = CanColumnScroll ? OwnerGrid.ColumnScrollValue : 0;
      Rows.CalculateTop(rowScrollValue);
      Columns.CalculateLeft(columnScrollValue);
      int drawY = drawArea.Y;
      for (int rowIndex = rowScrollValue; rowIndex <= rowScrollEnd; rowIndex++) {
        if (drawY >= drawArea.Bottom) {
          break;
        }
        IgRow row = Rows[rowIndex];
        if (row.IsVisibled) {
          row.Draw(graphics, drawArea, drawY, columnScrollValue);
          drawY += row.Height;
        }
      }
    }

    /// <summary>
    /// Empty by default, so printing draws nothing unless a subclass overrides this.
    /// </summary>
    protected virtual void DrawGridByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs) {
      ;
    }
    #endregion

    #region private methods

    /// <summary>
    /// The collection factories are virtual and are called from the constructor, so overrides run
    /// before a derived constructor's body and cannot rely on fields that body sets.
    /// </summary>
    private void InitializeInstance() {
      _ownerGrid = null;
      _selectionMode = EgSelectionMode.None;
      _lineStyle = EgLineStyle.Both;
      _lineColor = _DEFAULT_COLOR_LINE;
      _lineWidthD = _DEFAULT_WIDTH_LINE_D;
      _lineWidthP = _DEFAULT_WIDTH_LINE_P;
      _canEdit = true;
      _activeCell = null;
      _activeCellChangedEvent = null;
      _cellValueChangedEvent = null;
      _rows = CreateRows();
      _columns = CreateColumns();
    }

    /// <summary>
    /// Rows and columns are disposed here, before the owner, the active cell and the handler lists
    /// are dropped.
    /// </summary>
    private void TerminateInstance() {
      DisposeRows();
      DisposeColumns();
      _ownerGrid = null;
      _activeCell = null;
      _activeCellChangedEvent = null;
      _cellValueChangedEvent = null;
    }

    protected virtual IgRowCollection CreateRows() {
      return new CgRowCollection();
    }

    protected virtual IgColumnCollection CreateColumns() {
      return new CgColumnCollection();
    }

    private void ClearRows() {
      DisposeRows();
      _rows = CreateRows();
    }

    private void ClearColumns() {
      DisposeColumns();
      _columns = CreateColumns();
    }

    /// <summary>
    /// Each row is disposed before the collection is emptied and released. A second call finds
    /// _rows null and does nothing.
    /// </summary>
    private void DisposeRows() {
      if (!CgInstanceUtil.IsNull(_rows)) {
        foreach (IgRow row in _rows) {
          row.Dispose();
        }
        _rows.Clear();
        _rows = null;
      }
    }

    private void DisposeColumns() {
      if (!CgInstanceUtil.IsNull(_columns)) {
        foreach (IgColumn column in _columns) {
          column.Dispose();
        }
        _columns.Clear();
        _columns = null;
      }
    }


    /// <summary>
    /// Subscribers receive this panel as the sender and null as the arguments.
    /// </summary>
    private void RaiseActiveCellChangedEvent() {
      CgGeneralUtil<IgEventArgs>.Invoke(_activeCellChangedEvent, this, null);
    }

    private void RaiseCellValueChangedEvent(object sender, IgCellValueChangedEventArgs e) {
      CgGeneralUtil<IgCellValueChangedEventArgs>.Invoke(_cellValueChangedEvent, sender, e);
    }

    /// <summary>
    /// The order matters: editing is ended and the old cell deactivated while _activeCell still
    /// refers to the old cell. Assigning first would end the edit on, and deactivate, the new cell
    /// instead.
    /// </summary>
    private void ChangeActiveCell(IgCell cell) {
      EndEditActiveCell(false);
      DeactivateCell();
      _activeCell = cell;
      if (IsExistsActiveCell) {
        ActivateCell();
      }
    }

    /// <summary>
    /// In Row mode the owner row becomes selected only if CanSelect allows it, and Column mode does
    /// the same for the owner column. For any other mode only the cell's active flag is set.
    /// </summary>
    private void ActivateCell() {
      ActiveCell.IsActived = true;
      switch (SelectionMode) {
        case EgSelectionMode.Row:
          IgRow row = ActiveCell.OwnerRow;
          row.IsSelected = row.CanSelect;
          break;
        case EgSelectionMode.Column:
          IgColumn column = ActiveCell.OwnerColumn;
          column.IsSelected = column.CanSelect;
          break;
      }
    }

    /// <summary>
    /// Every cell in the grid has its selection cleared, which costs rows times columns, and then
    /// the old cell's owner row and column are unselected.
    /// </summary>
    private void DeactivateCell() {
      if (IsExistsActiveCell) {
        ActiveCell.IsActived = false;
        for (int rowIndex = 0; rowIndex < Rows.Count; rowIndex++) {
          for (int columnIndex = 0; columnIndex < Columns.Count; columnIndex++) {
            Rows[rowIndex].Cells[columnIndex].IsSelected = false;
          }
        }
        ActiveCell.OwnerRow.IsSelected = false;
        ActiveCell.OwnerColumn.IsSelected = false;
      }
    }
    #endregion
  }
  #endregion
}
