/*
 * One row of the bar grid's row-header panel. It carries a bar date type, Day by default, and a
 * default height of 16. For each column it creates a CnBarRowHeaderCell. Clone goes through the
 * copy constructor: the base copy constructor handles inherited state, and CloneInstance copies
 * the date type. The class is marked Serializable.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarPanels;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarRows
{
    /// <summary>
    /// BarRows/CnBarRowHeaderRow
    /// </summary>
    /// <misc>
    /// Inheritance class AnBarRow
    /// Interface InBarRowHeaderRow
    /// </misc>
    [Serializable]
    public class CnBarRowHeaderRow : AnBarRow, InBarRowHeaderRow
    {
        #region Constants
        /// <summary>
        /// Height assigned in InitializeInstance, for rows built through the public constructor
        /// only.
        /// </summary>
        private const int _DEFAULT_HEIGHT = 16;
        #endregion

        #region Fields
        /// <summary>
        /// Bar date type of this row. It starts as Day and is copied on Clone.
        /// </summary>
        private EnBarDateType _barDateType;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ownerBarRowHeaderPanel">The grid panel to which the row belongs.</param>
        public CnBarRowHeaderRow(InBarRowHeaderPanel ownerBarRowHeaderPanel)
            : base(ownerBarRowHeaderPanel)
        {
            InitializeInstance();
        }
        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="source">The copy source instance.</param>
        protected CnBarRowHeaderRow(CnBarRowHeaderRow source)
            : base(source)
        {
            // InitializeInstance is not run on this path, so neither the Day default nor
            // _DEFAULT_HEIGHT is applied here. The date type comes from the source, and other
            // state comes from the base copy constructor.
            CloneInstance(source);
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~CnBarRowHeaderRow()
        {
            // The finalizer passes false, so TerminateInstance runs only on an explicit Dispose.
            Dispose(false);
        }
        #endregion

        #region Overrideds

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                //────────────────────
                // Termination of user instance.
                //────────────────────
                TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Bar date type.
        /// </summary>
        public EnBarDateType BarDateType
        {
            get { return _barDateType; }
            set
            {
                var tmpBarDateType = value;
                if (tmpBarDateType != _barDateType)
                {
                    _barDateType = tmpBarDateType;
                }
            }
        }
        #endregion

        #region Event processes

        #endregion

        #region Virtual routine methods
        /// <summary>
        /// Clone of this instance.
        /// </summary>
        public override object Clone()
        {
            // Returns a new row built by the copy constructor, so the result has the source's date
            // type rather than the defaults.
            CnBarRowHeaderRow newInstance = new CnBarRowHeaderRow(this);
            return newInstance;
        }
        /// <summary>
        /// Create method of IgCell.
        /// </summary>
        /// <returns>IgCell.</returns>
        protected override IgCell CreateCell(IgColumn column)
        {
            // The as cast yields null for a column that is not an InBarRowHeaderColumn, and that
            // null is then passed on to the cell.
            InBarRowHeaderColumn barRowHeaderColumn = column as InBarRowHeaderColumn;

            IgCell cell = new CnBarRowHeaderCell(this, barRowHeaderColumn);

            return cell;
        }

        #endregion

        #region Instance methods

        /// <summary>
        /// Initializing this instance.
        /// </summary>
        private void InitializeInstance()
        {
            // Height is set through the property, not a field, so any base-class handling of the
            // height setter applies.
            Height = _DEFAULT_HEIGHT;
            _barDateType = EnBarDateType.Day;
        }
        /// <summary>
        /// Copying this instance.
        /// </summary>
        /// <param name="source">Source instance.</param>
        private void CloneInstance(CnBarRowHeaderRow source)
        {
            _barDateType = source._barDateType;
        }
        /// <summary>
        /// Terminating this instance.
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion

        #region Static methods

        #endregion
    }
}
