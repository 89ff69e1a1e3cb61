using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinGridControl;
using ZENRIVAN.General.WinGridControl.MouseTools.ResizeRowHeaderColumnMouseTools;
using ZENRIVAN.General.WinGridControl.MouseTools.GridDefaultMouseTools;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsMouseTools;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels
{
    /// <summary>
    /// WbsPanels/CnWbsRowHeaderPanel The RowHeader class of Wbs.
    /// </summary>
    /// <misc>
    /// Inheritance class CgRowHeaderPanel
    /// Interface InWbsRowHeaderPanel
    /// </misc>
    public class CnWbsRowHeaderPanel : CgRowHeaderPanel, InWbsRowHeaderPanel
    {
        #region Constructors and Destructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public CnWbsRowHeaderPanel()
        {
            // Runs after the base constructor, so the base setup is already done when CanEdit is
            // cleared.
            InitializeInstance();
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~CnWbsRowHeaderPanel()
        {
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
        /// Owner grid class.
        /// </summary>
        private new InWbsGrid OwnerGrid
        {
            get { return (InWbsGrid)base.OwnerGrid; }
        }
        #endregion

        #region Event processes

        #endregion

        #region Virtual routine methods
        /// <summary>
        /// Return request argument of mouse tool.
        /// </summary>
        /// <param name="mouseEventArgs">Mouse event argument.</param>
        /// <returns>Mouse tool request argument.</returns>
        protected override IgMouseToolRequest CreateMouseToolRequest(MouseEventArgs mouseEventArgs)
        {
            var mouseE = mouseEventArgs;
            // The cast assumes every cell in this panel is an InWbsCell; a point with no cell
            // passes whatever GetCellAtClientPoint returns into the args.
            var cell = (InWbsCell)GetCellAtClientPoint(mouseE.Location);

            InWbsGridMouseToolArgs args = new CnWbsGridMouseToolArgs(cell);

            return new CgMouseToolRequest(this, mouseE, args);
        }
        /// <summary>
        /// Regist class of mouse builder.
        /// </summary>
        protected override void RegistMouseBuilder()
        {
            // Builders are registered in this order; the resize builder comes before the default
            // one so a press on a column edge can resize instead of falling through to default
            // handling.
            AddMouseToolBuilder(new CgResizeRowHeaderColumnMouseToolBuilder());
            AddMouseToolBuilder(new CgGridDefaultMouseToolBuilder());
        }
        /// <summary>
        /// Normal method of IgRowCollection.
        /// </summary>
        /// <returns>IgRowCollection.</returns>
        protected override IgRowCollection CreateRows()
        {
            return new CnWbsRowCollection();
        }
        /// <summary>
        /// Normal method of IgColumnCollection.
        /// </summary>
        /// <returns>IgColumnCollection.</returns>
        protected override IgColumnCollection CreateColumns()
        {
            return new CnWbsColumnCollection();
        }
        /// <summary>
        /// Normal method of IgRow.
        /// </summary>
        /// <returns>IgRow.</returns>
        protected override IgRow CreateRow()
        {
            return new CnWbsRowHeaderRow(this);
        }
        /// <summary>
        /// Normal method of IgColumn.
        /// </summary>
        /// <returns>IgColumn.</returns>
        protected override IgColumn CreateColumn()
        {
            return new CnWbsRowHeaderColumn(this);
        }
        #endregion

        #region Instance methods

        /// <summary>
        /// Add header column.
        /// </summary>
        /// <param name="wbsKind">Wbs display kind.</param>
        public InWbsRowHeaderColumn AddColumn(EnWbsKind wbsKind)
        {
            // Uses the overridden factory so the column is always a CnWbsRowHeaderColumn bound to
            // this panel.
            InWbsRowHeaderColumn column = (InWbsRowHeaderColumn)CreateColumn();
            column.WbsKind = wbsKind;
            // The column is added before cells are created, so each existing row can build its
            // cell against a column that is already registered.
            Columns.Add(column);
            // Existing rows get a cell for the new column here; rows created later get their cells
            // from the row factory.
            foreach (var row in Rows)
            {
                row.AddCell(column);
            }
            return column;
        }

        /// <summary>
        /// Initializing user instance.
        /// </summary>
        private void InitializeInstance()
        {
            CanEdit = false;
        }
        /// <summary>
        /// Terminating user instance.
        /// </summary>
        private void TerminateInstance()
        {
        }

        #region Drawing methods

        /// <summary>
        /// Draw of grid.
        /// </summary>
        /// <param name="graphics">Drawing graphics.</param>
        /// <param name="drawArea">Drawing area rectangle.</param>
        /// <param name="printArgs">The arguments sent to the Print method when printing.</param>
        protected override void DrawGridByPrinter(Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs)
        {
            // Printing assumes the print args come from the Gantt chart; other args types fail
            // this cast.
            var ganttPrintArgs = (InGanttChartPrintArgs)printArgs;
            int columnStartIndex = 0;
            int rowStartIndex = 0;
            // All rows are printed from the first; on an empty panel the loop does not run.
            int rowEndIndex = Rows.Count - 1;

            int y = drawArea.Y;
            for (int rowIndex = rowStartIndex; rowIndex <= rowEndIndex; rowIndex++)
            {
                // Stops once the next row would start at or below the area's bottom; the last
                // drawn row may run past the bottom edge.
                if (y >= drawArea.Bottom)
                {
                    break;
                }
                IgRow row = Rows[rowIndex];
                // Collapsed rows are skipped and take no height, so the printout matches the
                // expanded tree.
                if (!row.IsVisibled) continue;
                row.Draw(graphics, drawArea, y, columnStartIndex);
                y += row.Height;
            }
        }

        #endregion

        #endregion

        #region Static methods

        #endregion
    }
}
