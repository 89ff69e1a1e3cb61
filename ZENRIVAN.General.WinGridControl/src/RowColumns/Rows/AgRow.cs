/*
 * Provides the shared behaviour of a grid row. It owns one cell per column of its panel and keeps
 * separate heights for print and display. IsPrint chooses which height Height reads and writes.
 * Each height change asks the owner panel's row collection to recalculate tops from this row's
 * index. Hiding a row saves its height, clears the active cell if that cell belongs to this row,
 * and sets the height to 0; showing the row restores the saved height. Drawing walks the cells
 * from a start column until the draw area's right edge. Disposal disposes every cell.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using System;
using System.Drawing;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Rows
{
    /// <summary>
    /// グリッド行が具備すべき抽象的な機能の実装を提供する抽象クラスです。
    /// </summary>
    [Serializable]
    public abstract class AgRow : AgRowColumn, IgRow
    {
        /// <summary>
        /// Starting value for the print height, the display height and the saved hidden height.
        /// </summary>
        private const int _DEFAULT_HEIGHT = 26;

        #region フィールド
        /// <summary>
        /// Cells are created in column order at construction. DisposeCells disposes them and then
        /// sets this field to null.
        /// </summary>
        private IgCellCollection _cells;
        /// <summary>
        /// _heightP is used while IsPrint is true; _heightD is used otherwise.
        /// </summary>
        private int _heightP;
        private int _heightD;
        /// <summary>
        /// Height saved when the row is hidden and written back when it is shown again.
        /// </summary>
        private int _invisibledHeight;
        private bool _isVisibled;
        private bool _isSelected;
        #endregion

        #region インスタンス初期化・開放
        /// <summary>
        /// <see cref="AgRow"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ownerGridPanel">所有するグリッドパネル</param>
        protected AgRow(IgGridPanel ownerGridPanel)
            : base(ownerGridPanel)
        {
            // This runs inside the base constructor chain, and AddCells calls the abstract
            // CreateCell. A derived override therefore runs before the derived constructor body,
            // so it must not rely on state that body sets.
            this.InitializeInstance();
        }

        /// <summary>
        /// <see cref="AgRow"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="source">複製元</param>
        protected AgRow(AgRow source)
            : base(source)
        {
            // The clone path never calls AddCells. Cells come from the source collection instead,
            // and the clone starts unselected.
            this.CloneInstance(source);
        }

        /// <summary>
        /// ファイナライザです。
        /// </summary>
        ~AgRow()
        {
            // The finalizer passes false, so TerminateInstance is skipped.
            base.Dispose(false);
        }

        /// <summary>
        /// 管理／非管理リソースの開放処理を行います。
        /// </summary>
        /// <param name="disposing">非管理リソース開放の場合はfalse、それ以外はtrue。</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// セルを管理するコレクションを取得します。
        /// </summary>
        public IgCellCollection Cells
        {
            get { return _cells; }
        }

        /// <summary>
        /// 行のインデックスを取得します。
        /// </summary>
        public int Index
        {
            // Searches the panel's row collection on every call. The Height setter recalculates
            // tops only when this value is 0 or more.
            get { return this.OwnerGridPanel.Rows.IndexOf(this); }
        }

        /// <summary>
        /// 行の高さを取得または設定します。
        /// </summary>
        public int Height
        {
            // Only the field for the current mode changes. For example, setting 40 while IsPrint
            // is false leaves the print height at its earlier value, such as 26.
            get { return (this.IsPrint) ? _heightP : _heightD; }
            set
            {
                int newHeight = value;
                if (this.IsPrint)
                {
                    // An unchanged value skips the recalculation of tops entirely.
                    if (newHeight != _heightP)
                    {
                        _heightP = newHeight;
                        int rowIndex = this.Index;
                        if (rowIndex >= 0)
                        {
                            this.OwnerGridPanel.Rows.CalculateTop(rowIndex);
                        }
                    }
                }
                else
                {
                    if (newHeight != _heightD)
                    {
                        _heightD = newHeight;
                        int rowIndex = this.Index;
                        if (rowIndex >= 0)
                        {
                            this.OwnerGridPanel.Rows.CalculateTop(rowIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 行の下側の座標を取得します。
        /// </summary>
        public int Bottom
        {
            // Uses the height for the current mode. A hidden row's Bottom equals its Top.
            get { return this.Top + this.Height; }
        }

        /// <summary>
        /// 行が表示されているかどうかを取得または設定します。
        /// </summary>
        public override bool IsVisibled
        {
            get { return _isVisibled; }
            set
            {
                bool newValue = value;
                // Acts only on a real change, so hiding twice does not overwrite the saved height
                // with 0. For example, height 30, then hide, saves 30 and sets 0; a second hide
                // does nothing; show sets 30 again.
                if (newValue != _isVisibled)
                {
                    _isVisibled = newValue;
                    if (newValue)
                    {
                        // The restored value goes into the current mode's height. For example, a
                        // row hidden at display height 30 and shown while IsPrint is true gets a
                        // print height of 30.
                        this.Height = _invisibledHeight;
                    }
                    else
                    {
                        // The height is saved before it is zeroed. The active cell is cleared only
                        // when it lies in this row.
                        _invisibledHeight = this.Height;
                        if (this.OwnerGridPanel.IsExistsActiveCell)
                        {
                            IgRow activeRow = this.OwnerGridPanel.ActiveCell.OwnerRow;
                            if (this.Equals(activeRow))
                            {
                                this.OwnerGridPanel.ActiveCell = null;
                            }
                        }
                        this.Height = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 行が選択されているかどうかを設定します。
        /// </summary>
        public override bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                bool newValue = value;
                if (newValue != _isSelected)
                {
                    // True is stored only when CanSelect allows it, while false is always stored.
                    _isSelected = (newValue) && (this.CanSelect) ? true : false;
                }
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// セルを挿入します。
        /// </summary>
        /// <param name="column">挿入する列</param>
        /// <returns>挿入したセル</returns>
        public IgCell AddCell(IgColumn column)
        {
            // CreateCell builds the cell, and it is appended after the existing cells.
            IgCell ret = this.CreateCell(column);

            this.Cells.Add(ret);

            return ret;
        }

        /// <summary>
        /// セルを挿入します。
        /// </summary>
        /// <param name="columnIndex">挿入する列のインデックス</param>
        /// <param name="column">挿入する列</param>
        /// <returns>挿入したセル</returns>
        public IgCell InsertCell(int columnIndex, IgColumn column)
        {
            IgCell ret = CreateCell(column);

            this.Cells.Insert(columnIndex, ret);

            return ret;
        }

        /// <summary>
        /// 指定したセルを置き換えます。
        /// </summary>
        /// <param name="before">置き換ええられるセル</param>
        /// <param name="after">置き換えるセル</param>
        /// <returns>成功時にtrue、失敗時にfalse</returns>
        public bool ReplaceCell(IgCell before, IgCell after)
        {
            // When before is not in this row, the method returns false and the row is unchanged.
            // Otherwise after takes before's row and column and its position. The removed cell is
            // not disposed here.
            int index = this.Cells.IndexOf(before);
            if (0 <= index)
            {
                this.Cells.RemoveAt(index);
                after.Attach(before.OwnerRow, before.OwnerColumn);
                this.Cells.Insert(index, after);

                return true;
            }

            return false;
        }

        /// <summary>
        /// 行を描画します。
        /// </summary>
        /// <param name="graphics">GDI＋のグラフィックス</param>
        /// <param name="rectangle">描画するエリア</param>
        /// <param name="drawY">描画するY座標</param>
        /// <param name="columnIndex">描画開始する列のインデックス</param>
        public void Draw(Graphics graphics, Rectangle rectangle, int drawY, int columnIndex)
        {
            // The All layer is used only in combine mode.
            EgDrawLayer drawLayer = EgDrawLayer.All;

            // In combine mode each cell draws every layer in one pass. Otherwise all cell
            // backgrounds are drawn before any values, so no value is painted over by a later
            // cell.
            if (this.OwnerGridPanel.DrawMode == EgDrawMode.Combine)
            {
                this.DrawLayer(graphics, rectangle, drawY, columnIndex, drawLayer);
            }
            else
            {
                drawLayer = EgDrawLayer.Cell;
                this.DrawLayer(graphics, rectangle, drawY, columnIndex, drawLayer);
                drawLayer = EgDrawLayer.Value;
                this.DrawLayer(graphics, rectangle, drawY, columnIndex, drawLayer);
            }

            return;
        }

        /// <summary>
        /// 行を描画します。
        /// </summary>
        /// <param name="graphics">GDI＋のグラフィックス</param>
        /// <param name="drawArea">描画エリア</param>
        /// <param name="y">描画するY座標</param>
        /// <param name="columnIndex">描画開始する列のインデックス</param>
        /// <param name="drawLayer">描画レイヤ</param>
        protected virtual void DrawLayer(Graphics graphics, Rectangle drawArea,
            int y, int columnIndex, EgDrawLayer drawLayer)
        {
            // x starts at the area's left edge and grows by each visible column's width. Hidden
            // columns are skipped without moving x. For example, X=0, Right=100 and widths 40, 40,
            // 40 draw at 0, 40 and 80; x then reaches 120 and the loop stops.
            int columnStartIndex = columnIndex;
            int columnEndIndex = this.Cells.Count - 1;
            int x = drawArea.X;

            for (int columnLoop = columnStartIndex; columnLoop <= columnEndIndex; columnLoop++)
            {
                // The check comes before drawing, so a cell that starts left of Right is drawn
                // even when it extends past it.
                if (drawArea.Right <= x)
                {
                    break;
                }

                IgCell cell = this.Cells[columnLoop];
                if (cell.OwnerColumn.IsVisibled)
                {
                    cell.Draw(graphics, drawArea, x, y, drawLayer);
                    x += cell.OwnerColumn.Width;
                }
            }

            return;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            // The collection must exist before AddCells fills it at the end of this method.
            _cells = this.CreateCells();

            _heightP = _DEFAULT_HEIGHT;
            _heightD = _DEFAULT_HEIGHT;

            _invisibledHeight = _DEFAULT_HEIGHT;
            _isVisibled = true;

            _isSelected = false;

            // Adds nothing when the owner panel is not alive. Otherwise each of the panel's
            // columns gets one cell, in order.
            this.AddCells();

            return;
        }

        /// <summary>
        /// インスタンスをクローンします。
        /// </summary>
        /// <param name="source">クローン元</param>
        private void CloneInstance(AgRow source)
        {
            _cells = this.CloneCells(source._cells);

            _heightP = source._heightP;
            _heightD = source._heightD;

            _invisibledHeight = source._invisibledHeight;
            _isVisibled = source._isVisibled;

            // A clone always starts unselected, whatever the source's state.
            _isSelected = false;

            return;
        }

        /// <summary>
        /// インスタンスを終了処理を行います。
        /// </summary>
        private void TerminateInstance()
        {
            this.DisposeCells();

            return;
        }

        #region 初期化処理関連
        /// <summary>
        /// セルを管理するコレクションのインスタンスを作成します。
        /// </summary>
        /// <returns>セルを管理するコレクションのインスタンス</returns>
        private IgCellCollection CreateCells()
        {
            return new CgCellCollection();
        }

        /// <summary>
        /// セルインスタンスを作成します。
        /// </summary>
        /// <param name="column">所属する列</param>
        /// <returns>セルインスタンス</returns>
        protected abstract IgCell CreateCell(IgColumn column);
        #endregion

        #region クローン処理関連
        /// <summary>
        /// セルを管理するコレクションのクローンを作成します。
        /// </summary>
        /// <param name="cells">作成元</param>
        /// <returns>作成したセルを管理するコレクションのクローン</returns>
        private IgCellCollection CloneCells(IgCellCollection cells)
        {
            return cells.Clone(this);
        }
        #endregion

        #region 終了処理関連
        /// <summary>
        /// すべてのセルを削除します。
        /// </summary>
        private void DisposeCells()
        {
            // The null check makes a second call do nothing. Each cell is disposed before the
            // collection is cleared and released.
            if (!CgInstanceUtil.IsNull(_cells))
            {
                foreach (IgCell cell in _cells)
                {
                    cell.Dispose();
                }

                _cells.Clear();
                _cells = null;
            }

            return;
        }
        #endregion

        #region 子クラスカスタマイズ
        /// <summary>
        /// セルを追加を行います。
        /// </summary>
        private void AddCells()
        {
            if (this.IsValidOwnerGridPanel)
            {
                foreach (IgColumn column in this.OwnerGridPanel.Columns)
                {
                    this.AddCell(column);
                }
            }
            return;
        }
        #endregion
        #endregion
    }
}
