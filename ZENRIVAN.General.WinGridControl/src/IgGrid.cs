/*
 * Contract for the whole grid control, a disposable user control made of a row header panel, a
 * column header panel and a body panel. It adds row and column scroll positions, mouse-wheel
 * handling, redraw, and a print path that returns a Rectangle. The row, column and clear
 * operations here take indexes and return nothing. IgGridPanel's versions instead return the new
 * IgRow or IgColumn and remove items by object. The active-cell moves here also return void, while
 * the panel's moves return bool.
 */
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.General.WinGridControl
{
    public interface IgGrid : IgDisposableUserControl
    {
        //============================
        bool IsPrint
        {
            get;
            // Settable at grid level, whereas IgGridPanel.IsPrint has only a getter.
            set;
        }
        //============================
        //RowHeader/ColumnHeader/Body Panel
        //============================
        IgRowHeaderPanel RowHeaderPanel
        {
            // All three panels are read-only properties, so callers reach rows, columns and cells
            // through them but cannot swap the panels out.
            get;
        }
        //----------------------------
        IgColumnHeaderPanel ColumnHeaderPanel
        {
            get;
        }
        //----------------------------
        IgBodyPanel BodyPanel
        {
            get;
        }
        //============================
        //Row Scroll, Column Scroll
        //============================
        bool IsRowScrollVisibled
        {
            // The visibility flags for the row and column scrolls have no setter, so outside code
            // cannot change them through this contract.
            get;
        }
        //----------------------------
        int RowScrollValue
        {
            // Settable scroll position; RowScrollMaxValue, just below, is read-only.
            get; set;
        }
        //----------------------------
        int RowScrollMaxValue
        {
            get;
        }
        //============================
        bool IsColumnScrollVisibled
        {
            get;
        }
        //----------------------------
        int ColumnScrollValue
        {
            // Same pattern for columns: a settable ColumnScrollValue beside a read-only
            // ColumnScrollVisibled flag and maximum.
            get; set;
        }
        //----------------------------
        int ColumnScrollMaxValue
        {
            get;
        }
        //============================
        void RotateMouseWheel(MouseEventArgs mouseEventArgs);
        //============================
        void Redraw(bool isAdjusted);
        //-------------------------------------------------------------------------------
        Rectangle DrawByPrinter(System.Drawing.Graphics graphics, Rectangle drawArea, IgPrintArgs printArgs);
        //-------------------------------------------------------------------------------
        void AddRow();
        //----------------------------
        void AddRow(IgRow row);
        //============================
        void InsertRow(int index);
        //----------------------------
        void InsertRow(int index, IgRow row);
        //============================
        void RemoveRow(int index);
        //-------------------------------------------------------------------------------
        void AddColumn();
        //============================
        void InsertColumn(int index);
        //============================
        void RemoveColumn(int index);
        //-------------------------------------------------------------------------------
        void Clear();
        //-------------------------------------------------------------------------------
        void MoveUpActiveCell();
        //----------------------------
        void MoveDownActiveCell();
        //----------------------------
        void MoveLeftActiveCell();
        //----------------------------
        void MoveRightActiveCell();
        //============================
        void BeginEditActiveCell();
        //----------------------------
        void EndEditActiveCell(bool isCancel);
        //-------------------------------------------------------------------------------
    }
}
