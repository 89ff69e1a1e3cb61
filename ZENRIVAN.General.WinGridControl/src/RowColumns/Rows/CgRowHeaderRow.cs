/*
 * Represents a grid row whose cells are row header cells. It relies on AgRow for heights,
 * visibility, drawing and the lifetime of its cells. Its only own behaviour is creating a row
 * header cell for each column and cloning through the protected copy constructor. The
 * initialization, cloning and termination hooks are empty.
 */
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using System;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Rows
{
    /// <summary>
    /// グリッドに表示する行の情報を管理するクラスです。
    /// </summary>
    [Serializable]
    public class CgRowHeaderRow : AgRow
    {
        #region インスタンス初期化・開放
        /// <summary>
        /// <see cref="CgRowHeaderRow"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ownerGridPanel">所有するグリッドパネル</param>
        public CgRowHeaderRow(IgGridPanel ownerGridPanel)
            : base(ownerGridPanel)
        {
            // By this point the base constructor has already created the cells through CreateCell.
            this.InitializeInstance();
        }

        /// <summary>
        /// <see cref="CgRowHeaderRow"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="source">複製元</param>
        protected CgRowHeaderRow(CgRowHeaderRow source)
            : base(source)
        {
            // base(source) has already copied the heights, visibility and cells, and has reset
            // selection.
            this.CloneInstance(source);
        }

        /// <summary>
        /// ファイナライザです。
        /// </summary>
        ~CgRowHeaderRow()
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

        /// <summary>
        /// インスタンスのクローンを作成します。
        /// </summary>
        /// <returns>クローンされたインスタンス</returns>
        public override object Clone()
        {
            // Returns a new row built by the copy constructor, so the clone starts unselected.
            return new CgRowHeaderRow(this);
        }
        #endregion

        #region プロパティ
        #endregion

        #region メソッド
        /// <summary>
        /// セルインスタンスを作成します。
        /// </summary>
        /// <param name="column">所属する列</param>
        /// <returns>セルインスタンス</returns>
        protected override IgCell CreateCell(IgColumn column)
        {
            // Called from AgRow.AddCell and InsertCell, including during the base constructor. The
            // new cell is bound to this row and the given column.
            CgRowHeaderCell ret = new CgRowHeaderCell(this, column);

            return ret;
        }
        #endregion

        #region イベント
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスをクローンします。
        /// </summary>
        /// <param name="source">クローン元</param>
        private void CloneInstance(CgRowHeaderRow source)
        {
        }

        /// <summary>
        /// インスタンスを終了処理を行います。
        /// </summary>
        private void TerminateInstance()
        {
        }
        #endregion
    }
}
