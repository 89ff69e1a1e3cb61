/*
 * Defines the header row of the bar grid's column header panel. A new row is bound to its owning
 * panel and given a height of 24, and the base row calls CreateCell to build a
 * CnBarColumnHeaderCell for a column. Clone goes through the protected copy constructor, where
 * AnBarRow's copy constructor does the copying and CloneInstance adds nothing.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows
{
    [Serializable]
    public class CnBarColumnHeaderRow : AnBarRow, InBarColumnHeaderRow
    {
        #region Constants

        /// <summary>
        /// Applied only by InitializeInstance in the public constructor; the copy constructor never
        /// calls it, so a clone does not get this default reassigned.
        /// </summary>
        private const int _DEFAULT_HEIGHT = 24;

        #endregion

        #region CnBarColumnHeaderRow member methods

        /// <summary>
        /// CnBarColumnHeaderRow을 초기화 한다.
        /// </summary>
        public CnBarColumnHeaderRow(InBarColumnHeaderPanel ownerBarColumnHeaderPanel)
            : base(ownerBarColumnHeaderPanel)
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// Source CnBarColumnHeaderRow의 정보를 복사하여 CnBarColumnHeaderRow을 초기화 한다.
        /// </summary>
        protected CnBarColumnHeaderRow(CnBarColumnHeaderRow source)
            : base(source)
        {
            this.CloneInstance(source);
        }

        /// <summary>
        /// 소멸자.
        /// </summary>
        ~CnBarColumnHeaderRow()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// TerminateInstance runs only for explicit disposal; the finalizer passes false and
        /// reaches only the base cleanup.
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        public override object Clone()
        {
            // The copy constructor runs base(source) and then an empty CloneInstance, so a clone
            // holds only what AnBarRow copies.
            return new CnBarColumnHeaderRow(this);
        }

        protected override IgCell CreateCell(IgColumn column)
        {
            // The as-cast yields null for a column that is not an InBarColumnHeaderColumn, and
            // that null is passed into the new cell unchanged.
            InBarColumnHeaderColumn barColumnHeaderColumn = column as InBarColumnHeaderColumn;

            return new CnBarColumnHeaderCell(this, barColumnHeaderColumn);
        }

        private void InitializeInstance()
        {
            this.Height = _DEFAULT_HEIGHT;
        }

        private void CloneInstance(CnBarColumnHeaderRow source)
        {
        }

        private void TerminateInstance()
        {
        }

        #endregion

        #region InBarColumnHeaderRow member methods

        #endregion
    }
}
