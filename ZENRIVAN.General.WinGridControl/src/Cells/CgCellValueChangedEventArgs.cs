/*
 * Event arguments for one cell value change. The constructor hands the row index, column index,
 * old value and new value unchanged to the AgCellValueChangedEventArgs base. After that it runs
 * its own InitializeInstance step.
 */
using System;

namespace ZENRIVAN.General.WinGridControl.Cells
{
    /// <summary>
    /// SerializableAttribute is not inherited, so this mark covers only this class and not whatever
    /// marking the base type has.
    /// </summary>
    [Serializable]
    public class CgCellValueChangedEventArgs : AgCellValueChangedEventArgs
    {
        //===============================================================================
        //  Constructor
        //===============================================================================
        #region CgCellValueChangedEventArgs(...) : Constructor
        public CgCellValueChangedEventArgs(int rowIndex, int columnIndex, Object oldValue, Object newValue)
            : base(rowIndex, columnIndex, oldValue, newValue)
        {
            // Runs after the base constructor has received all four values, so setup placed in
            // InitializeInstance can already read them.
            InitializeInstance();
        }
        #endregion
        //============================
        #region ~CgCellValueChangedEventArgs() : Destructor
        ~CgCellValueChangedEventArgs()
        {
        }
        #endregion
        //============================
        #region InitializeInstance() : void
        private void InitializeInstance()
        {
        }
        #endregion
        //-------------------------------------------------------------------------------
    }
}
