/*
 * Turns a grid cell into an owner-drawn combo box that edits the cell in place. The constructor
 * stores the owning panel and cell, takes the cell's font and initial text, and sizes itself over
 * the cell's editor area. While editing, Return ends the edit with false, moves the grid's active
 * cell down and redraws. Escape ends the edit with true. Explicit disposal drops both owner
 * references before the base cleanup runs.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinGridControl.Editors
{
    /// <summary>
    /// コンボボックス入力支援クラスです。
    /// </summary>
    public class CgComboBoxEditor : CgDisposableComboBox
    {
        /// <summary>
        /// Panel that hosts the editor. It converts the cell's area to client coordinates and gives
        /// access to the grid on Return. TerminateInstance clears it.
        /// </summary>
        private IgGridPanel _ownerGridPanel;
        /// <summary>
        /// Cell being edited. It supplies the font, area and initial text, and receives EndEdit on
        /// Return and Escape.
        /// </summary>
        private IgCell _ownerCell;

        #region インスタンス初期化・開放
        /// <summary>
        /// <see cref="CgComboBoxEditor"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ownerGridPanel">所有するグリッドパネル</param>
        /// <param name="ownerCell">所有するセル</param>
        public CgComboBoxEditor(IgGridPanel ownerGridPanel, IgCell ownerCell)
        {
            // InitializeInstance dereferences both arguments, so neither may be null.
            this.InitializeInstance(ownerGridPanel, ownerCell);
        }

        /// <summary>
        /// ファイナライザです。
        /// </summary>
        ~CgComboBoxEditor()
        {
            // Passing false skips TerminateInstance, so only the base cleanup runs on the
            // finalizer path.
            this.Dispose(false);
        }

        /// <summary>
        /// 管理／非管理リソースの開放処理を行います。
        /// </summary>
        /// <param name="disposing">非管理リソース開放の場合はfalse、それ以外はtrue。</param>
        protected override void DisposeCore(bool disposing)
        {
            // Only explicit disposal clears the owner references. After that, OwnerGridPanel and
            // OwnerCell return null.
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
        #endregion

        #region プロパティ
        #region 所有しているグリッドパネル関連
        /// <summary>
        /// 所有しているグリッドパネルが有効かどうかを取得します。
        /// </summary>
        protected bool IsValidOwnerGridPanel
        {
            get { return CgInstanceUtil.IsAlived(_ownerGridPanel); }
        }

        /// <summary>
        /// 所有しているグリッドパネルを取得します。
        /// </summary>
        protected IgGridPanel OwnerGridPanel
        {
            get { return _ownerGridPanel; }
        }
        #endregion
        #region 所有しているセル関連
        /// <summary>
        /// 所有しているセルが有効かどうかを取得します。
        /// </summary>
        protected bool IsValidOwnerCell
        {
            get { return CgInstanceUtil.IsAlived(_ownerCell); }
        }

        /// <summary>
        /// 所有しているセルを取得します。
        /// </summary>
        protected IgCell OwnerCell
        {
            get { return _ownerCell; }
        }
        #endregion
        #endregion

        #region メソッド
        #region 入力支援メソッド
        /// <summary>
        /// 指定されたキーを処理するかどうかを決める値を返します。
        /// </summary>
        /// <param name="keyData">
        /// キー値を表す Keys 値の 1 つ。
        /// </param>
        /// <returns>
        /// キーが入力として認識された場合は true。認識されなかった場合は false。 
        /// </returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Return is handled here and reports true, so the key is consumed. Every other key
            // goes to the base implementation, and its result is returned unchanged.
            IgGridPanel ownerGridPanel = this.OwnerGridPanel;
            IgCell ownerCell = this.OwnerCell;
            bool ret = true;

            switch (keyData)
            {
            case Keys.Return:
                // The edit is ended before the active cell moves down, and the grid is redrawn
                // only after the move.
                ownerCell.EndEdit(false);
                ownerGridPanel.OwnerGrid.MoveDownActiveCell();
                ownerGridPanel.OwnerGrid.Redraw(false);
                break;
            default:
                ret = base.ProcessDialogKey(keyData);
                break;
            }

            ownerGridPanel = null;
            ownerCell = null;

            return ret;
        }

        /// <summary>
        /// キーが押下された時の処理を行います。
        /// </summary>
        /// <param name="e">イベントデータを格納している<see
        /// cref="System.Windows.Forms.KeyEventArgs"/></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            IgCell ownerCell = this.OwnerCell;

            // Escape does not reach base.OnKeyDown, so the KeyDown event is not raised for it.
            switch (e.KeyCode)
            {
            case Keys.Escape:
                ownerCell.EndEdit(true);
                break;
            default:
                base.OnKeyDown(e);
                break;
            }

            ownerCell = null;

            return;
        }
        #endregion
        #region レイアウト関連
        /// <summary>
        /// 描画モードを変更したときに呼び出されます。
        /// </summary>
        /// <param name="e">イベントデータを格納している<see
        /// cref="System.Windows.Forms.DrawItemEventArgs"/></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Any index at or past Items.Count draws nothing. An index of -1 draws the current
            // Text instead of an item, and this still works when Items is empty.
            if (e.Index < this.Items.Count)
            {
                string itemName = (e.Index > -1) ?
                    this.Items[e.Index].ToString() : this.Text;

                e.DrawBackground();

                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    float x;
                    float y;

                    // Centres the text vertically. For example, bounds Y=10 and Height=20 with a
                    // text height of 14 give y = 10 + 10 - 7 = 13.
                    float cy = e.Graphics.MeasureString(itemName, this.Font).Height;

                    x = e.Bounds.X;
                    y = e.Bounds.Y + e.Bounds.Height / 2.0f - cy / 2.0f;

                    e.Graphics.DrawString(itemName, this.Font, brush, x, y);
                }

                // The comparison uses ==, so the focus rectangle appears only when Focus is the
                // sole state flag. A combined state such as Selected plus Focus skips it.
                if (e.State == DrawItemState.Focus)
                {
                    e.DrawFocusRectangle();
                }
            }

            return;
        }
        #endregion
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="ownerGridPanel">所有しているグリッドパネル</param>
        /// <param name="ownerCell">所有しているセル</param>
        private void InitializeInstance(IgGridPanel ownerGridPanel, IgCell ownerCell)
        {
            _ownerGridPanel = ownerGridPanel;
            _ownerCell = ownerCell;

            // Owner-draw fixed mode routes every item through OnDrawItem above, with a single
            // ItemHeight.
            this.DrawMode = DrawMode.OwnerDrawFixed;

            this.Font = ownerCell.ValueFont.CreateFont();

            // The editor area is mapped into the panel's client coordinates so the combo box
            // covers the cell.
            this.Bounds = ownerGridPanel.ConvertRectangleToClient(ownerCell.EditorArea);

            // For example, an editor area 26 high gives ItemHeight 20. A height of 6 or less
            // leaves the current ItemHeight in place.
            int itemHeight = ownerCell.EditorArea.Height - 6;
            this.ItemHeight = (itemHeight > 0) ? itemHeight : this.ItemHeight;

            // Convert.ToString turns a null cell value into empty text.
            this.Text = Convert.ToString(ownerCell.Value);

            return;
        }

        /// <summary>
        /// インスタンスを終了処理を行います。
        /// </summary>
        private void TerminateInstance()
        {
            _ownerGridPanel = null;
            _ownerCell = null;
        }

        #endregion
    }
}
