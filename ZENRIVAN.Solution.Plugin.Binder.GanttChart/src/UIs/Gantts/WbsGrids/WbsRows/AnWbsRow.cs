/*
 * Abstract base for rows in the WBS grid. Rows built for a grid panel are marked neither resizable
 * nor selectable. The copy constructor used for cloning, and disposal, chain to AgRow, and this
 * class adds no state of its own.
 */
using System;

using ZENRIVAN.General.WinGridControl.Panels;

using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows
{
    [Serializable]
    public abstract class AnWbsRow : AgRow, InWbsRow
    {
        #region Constructor/Destructor/Clone

        public AnWbsRow(IgGridPanel ownerGridPanel) : base(ownerGridPanel)
        {
            InitializeInstance();
        }

        protected AnWbsRow(AnWbsRow source) : base(source)
        {
            CloneInstance(source);
        }

        ~AnWbsRow()
        {
            // Passes false, so TerminateInstance is skipped when the row is finalized.
            base.Dispose(false);
        }

        protected override void DisposeCore(Boolean disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region PrivateMethods

        private void InitializeInstance()
        {
            // These flags are set only by the grid-panel constructor; the copy constructor runs
            // CloneInstance, which sets nothing here.
            this.CanResize = false;
            this.CanSelect = false;
        }

        private void CloneInstance(AnWbsRow source)
        {
        }
        
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
