/*
 * Row of the WBS row-header panel. It takes a fixed default height, clones through its protected
 * copy constructor, and creates a CnWbsRowHeaderCell for each column it is asked to fill.
 * AnWbsRow's constructors run first, so resize and select are already off for rows built on a
 * panel.
 */
using System;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;

using ZENRIVAN.General.WinGridControl.Cells;

using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;


namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows
{
    [Serializable]
    public class CnWbsRowHeaderRow : AnWbsRow, InWbsRowHeaderRow
    {
        #region Constant

        /// <summary>
        /// Applied only by the panel constructor; a clone runs CloneInstance instead, which sets no
        /// height.
        /// </summary>
        private const Int32 _DEFAULT_HEIGHT = 16;

        #endregion

        #region Constructor/Destructor

        public CnWbsRowHeaderRow(InWbsRowHeaderPanel ownerWbsRowHeaderPanel) : base(ownerWbsRowHeaderPanel)
        {
            InitializeInstance();
        }

        protected CnWbsRowHeaderRow(CnWbsRowHeaderRow source) : base(source)
        {
            CloneInstance(source);
        }

        ~CnWbsRowHeaderRow()
        {
            base.Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        public override object Clone()
        {
            // The copy constructor chains through AnWbsRow(source) and AgRow(source), so Clone
            // returns a CnWbsRowHeaderRow and not a base row.
            return new CnWbsRowHeaderRow(this);
        }

        protected override IgCell CreateCell(IgColumn column)
        {
            // A column that is not an InWbsRowHeaderColumn gives null here, and that null is still
            // passed to the cell constructor.
            InWbsRowHeaderColumn wbsRowHeaderHeader = column as InWbsRowHeaderColumn;

            return new CnWbsRowHeaderCell(this, wbsRowHeaderHeader);
        }

        #endregion

        #region PrivateMethods

        private void InitializeInstance()
        {
            // Runs after the base constructors, so this height is set on top of the base row's
            // setup.
            this.Height = _DEFAULT_HEIGHT;
        }

        private void CloneInstance(CnWbsRowHeaderRow source)
        {
        }

        private void TerminateInstance()
        {
        }
        
        #endregion
    }
}
