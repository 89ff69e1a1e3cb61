/*
 * Grid panel for the column header strip, built on CgGridPanel. It fills the base's CreateRow and
 * CreateColumn hooks with CgColumnHeaderRow and CgColumnHeaderColumn, passing itself to each
 * constructor. It fixes the scroll flags so that CanRowScroll is true and CanColumnScroll is
 * false. Construction sets CanEdit to false. Disposal follows the usual pattern, where the
 * finalizer and the base dispose path both go through DisposeCore.
 */
using ZENRIVAN.General.WinFramework.Drawings.Fonts;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.General.WinGridControl.Panels
{
    public class CgColumnHeaderPanel : CgGridPanel, IgColumnHeaderPanel 
    {
        //===============================================================================
        //  Constructor
        //===============================================================================
        #region CgColumnHeaderPanel() : Constructor
        public CgColumnHeaderPanel()
        {
            // Runs after the CgGridPanel base constructor, so the CanEdit = false set here
            // replaces whatever default the base gives.
            InitializeInstance();
        }
        #endregion
        //============================
        #region ~CgColumnHeaderPanel() : Destructor
        ~CgColumnHeaderPanel()
        {
            // Passes false so that only base cleanup runs during finalization; other managed
            // objects may already be finalized at that point.
            Dispose(false);
        }
        #endregion
        //============================
        #region DisposeCore(bool disposing) : void, Override
        protected override void DisposeCore(bool disposing)
        {
            // TerminateInstance runs only on explicit disposal. Base cleanup runs in both cases
            // and comes last, so this class tears down before its base.
            if (disposing) TerminateInstance();
            base.DisposeCore(disposing);
        }
        #endregion
        //-------------------------------------------------------------------------------
        #region CanRowScroll : bool, Override
        protected override bool CanRowScroll
        {
            get
            {
                // Constant answer: this panel always reports that it can follow row scrolling.
                return true;
            }
        }
        #endregion
        //============================
        #region CanColumnScroll : bool, Override
        protected override bool CanColumnScroll
        {
            get
            {
                // Constant answer: this panel never follows column scrolling.
                return false;
            }
        }
        #endregion
        //-------------------------------------------------------------------------------
        #region CreateRow() : IgRow, Override
        protected override IgRow CreateRow()
        {
            // Each call makes a new header row bound to this panel, rather than the base's row
            // type.
            return new CgColumnHeaderRow(this);
        }
        #endregion
        //============================
        #region CreateColumn() : IgColumn, Override
        protected override IgColumn CreateColumn()
        {
            // Each call makes a new header column bound to this panel, in the same way as
            // CreateRow.
            return new CgColumnHeaderColumn(this);
        }
        #endregion
        //-------------------------------------------------------------------------------
        #region InitializeInstance() : void
        private void InitializeInstance()
        {
            //-------------------------
            CanEdit = false;
            //-------------------------
        }
        #endregion
        //============================
        #region TerminateInstance() : void
        private void TerminateInstance()
        {
        }
        #endregion
        //-------------------------------------------------------------------------------
        //===============================================================================
    }
}
