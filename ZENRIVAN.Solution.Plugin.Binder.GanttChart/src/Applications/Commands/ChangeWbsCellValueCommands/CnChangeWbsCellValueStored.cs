/*
 * Holds what one change of a WBS grid cell needs for undo and redo: the cell's row and column
 * index and the value before and after the change. It derives from the undo/redo stored base and
 * implements its stored interface, so a command can keep it as its stored data and read it back on
 * undo or redo. A new instance has both indexes at -1 and both values null until they are
 * assigned. An explicit dispose drops the two value references before the base cleanup runs.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.ChangeWbsCellValueCommands
{
    /// <summary>
    /// Lbpڂ̒lύXR}h̋LOf[^
    /// </summary>
    public class CnChangeWbsCellValueStored : AgUndoRedoStored, InChangeWbsCellValueStored
    {
        // -------------------------------------------------------------------
        // \z[֐
        // -------------------------------------------------------------------
        #region \z[֐

        private int _rowIndex;
        private int _columnIndex;
        /// <summary>
        /// Old and new values are typed as object, so a cell value of any type can be kept; value
        /// types are boxed when assigned.
        /// </summary>
        private object _oldValue;
        private object _newValue;

        /// <summary>
        /// RXgN^B
        /// </summary>
        public CnChangeWbsCellValueStored()
        {
            // Sets the -1 indexes and null values before any property can be read.
            this.InitializeInstance();
        }

        /// <summary>
        /// fXgN^
        /// </summary>
        ~CnChangeWbsCellValueStored()
        {
            base.Dispose(false);
        }

        /// <summary>
        /// fŊ֐iŪj
        /// </summary>
        /// <param name="disposing">éfobONςł邩</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                // Only an explicit dispose releases the stored values; the finalizer passes false
                // to the base, so this step is skipped there.
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion ///////////////////////////////////////////

        /// <summary>
        /// sԍǂݏ/𓾂B
        /// </summary>
        public int RowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                int newValue = value;
                if (newValue != _rowIndex)
                {
                    _rowIndex = newValue;
                }
            }
        }

        /// <summary>
        /// ԍǂݏ/𓾂B
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return _columnIndex;
            }
            set
            {
                int newValue = value;
                if (newValue != _columnIndex)
                {
                    _columnIndex = newValue;
                }
            }
        }

        /// <summary>
        /// Oɐݒ肵lǂݏ/𓾂B
        /// </summary>
        public object OldValue
        {
            get
            {
                return _oldValue;
            }
            set
            {
                _oldValue = value;
            }
        }

        /// <summary>
        /// Vɐݒ肷lǂݏ/𓾂B
        /// </summary>
        public object NewValue
        {
            get
            {
                return _newValue;
            }
            set
            {
                _newValue = value;
            }
        }

        #region nh

        /// <summary>
        /// X^X̏ڂpR[hB
        /// </summary>
        private void InitializeInstance()
        {
            // -1 is never a valid list position, so an index that was never assigned can be told
            // apart from row or column 0.
            _rowIndex = -1;
            _columnIndex = -1;
            _oldValue = null;
            _newValue = null;
        }

        /// <summary>
        /// X^X̔jpR[hB
        /// </summary>
        private void TerminateInstance()
        {
            // The indexes are left as they are; only the two object references are released so the
            // stored values are no longer held by this object.
            _oldValue = null;
            _newValue = null;
        }

        #endregion ///////////////////////////////////////////
    }
}
