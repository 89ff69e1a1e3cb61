/*
 * Contract for one grid cell, which sits where an IgRow meets an IgColumn and is disposable
 * through IgDisposable. It bundles the cell value with a change event whose arguments carry the
 * row index, column index, old value and new value. It also covers the cell's look (alignment,
 * color, font, fill, indent and an optional expander) and its edit, active and select state. A
 * panel can hook the event through IgGridPanel.AddCellValueChangedHandler, and the panel's own
 * CellValueChangedEvent uses the same argument type. Editing is a BeginEdit call followed by
 * EndEdit(isCancel), and Draw paints the layers chosen by EgDrawLayer flags, where All equals Cell
 * | Value.
 */
using System;
using System.Drawing;

using ZENRIVAN.General.WinFramework.Drawings.Fonts;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Events;

namespace ZENRIVAN.General.WinGridControl.Cells
{
    public interface IgCell : IgDisposable
    {
        //============================
        //OwnerRow/OwnerColumn
        //============================
        IgRow OwnerRow
        {
            // The owners have no setter here; Attach and Clone are the members of this contract
            // that take a row and a column as parameters.
            get;
        }
        //----------------------------
        IgColumn OwnerColumn
        {
            get;
        }
        //============================
        bool IsValidOwnerRow
        {
            // Validity flags that pair with OwnerRow and OwnerColumn; read them before relying on
            // either owner.
            get;
        }
        //----------------------------
        bool IsValidOwnerColumn
        {
            get;
        }
        //============================
        //Indent/IndentWidth
        //============================
        bool CanExpand
        {
            // CanExpand and IsExpanderShowed are separate settable flags, so a cell can be
            // expandable without showing its expander.
            get; set;
        }
        //----------------------------
        bool IsExpanderShowed
        {
            get; set;
        }
        //----------------------------
        IgCellExpander Expander
        {
            // Read-only expander of type IgCellExpander, whose CalculatePoints takes the cell
            // rectangle, so the expander shape is derived from the cell area.
            get;
        }
        //============================
        int Indent
        {
            // Indent and IndentWidth are both settable integers that sit next to the expander
            // properties.
            get; set;
        }
        //----------------------------
        int IndentWidth
        {
            get; set;
        }
        //============================
        //Value
        //============================
        Object Value
        {
            // Untyped object value; IgCellValueChangedEventArgs reports the old and new objects as
            // they are.
            get; set;
        }
        //----------------------------
        bool IsEnableValueChangedEvent
        {
            // Settable switch kept beside ValueChangedEvent, which is declared just below.
            get; set;
        }
        //-------------------------------------------------------------------------------
        event GeneralHandler<IgCellValueChangedEventArgs> ValueChangedEvent;
        //-------------------------------------------------------------------------------
        //============================
        //Value Appearance
        //============================
        ContentAlignment ValueAlignment
        {
            // ValueAlignment uses System.Drawing.ContentAlignment, which has nine positions: top,
            // middle and bottom, each with left, center and right.
            get; set;
        }
        //----------------------------
        Color ValueColor
        {
            get; set;
        }
        //----------------------------
        IgFont ValueFont
        {
            // Uses the framework's IgFont type rather than System.Drawing.Font.
            get; set;
        }
        //============================
        //Cell Appearance
        //============================
        Color FillColor
        {
            get; set;
        }
        //============================
        //Cell State - Edit
        //============================
        bool CanEdit
        {
            get; set;
        }
        //----------------------------
        Type EditorType
        {
            // Holds a System.Type rather than an editor instance, so only the kind of editor
            // belongs to this contract.
            get; set;
        }
        //----------------------------
        Rectangle EditorArea
        {
            // Read-only rectangle; callers cannot move the editor through this contract.
            get;
        }
        //============================
        bool IsEditing
        {
            // No setter, so callers enter and leave editing through BeginEdit and EndEdit.
            get;
        }
        //============================
        //Cell State - Active / Select
        //============================
        bool CanActive
        {
            get; set;
        }
        //----------------------------
        bool IsActived
        {
            // IsActived pairs with CanActive, and IsSelected pairs with CanSelect; each flag and
            // its permission are set separately.
            get; set;
        }
        //============================
        bool CanSelect
        {
            get; set;
        }
        //----------------------------
        bool IsSelected
        {
            get; set;
        }
        //-------------------------------------------------------------------------------
        IgCell Clone(IgRow ownerRow, IgColumn ownerColumn);
        //-------------------------------------------------------------------------------
        void Attach(IgRow ownerRow, IgColumn ownerColumn);
        //----------------------------
        void BeginEdit();
        //----------------------------
        void EndEdit(bool isCancel);
        //----------------------------
        void Draw(Graphics graphics, Rectangle drawArea, int x, int y, EgDrawLayer drawLayer);
        //-------------------------------------------------------------------------------
    }
}
