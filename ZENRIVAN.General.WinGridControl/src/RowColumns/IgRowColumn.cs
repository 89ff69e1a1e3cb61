/*
 * Shared contract for rows and columns: disposable and cloneable, bound to an owning grid panel,
 * placed by settable Top and Left, and carrying resize, visibility and selection flags.
 * ICloneable.Clone returns object, so callers cast the copy back to IgRow or IgColumn.
 */
using System;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinGridControl.Panels;

namespace ZENRIVAN.General.WinGridControl.RowColumns
{
    public interface IgRowColumn : IgDisposable, ICloneable
    {
        //============================
        IgGridPanel OwnerGridPanel
        {
            get; set;
        }
        //----------------------------
        bool IsValidOwnerGridPanel
        {
            get;
        }
        //============================
        int Top
        {
            get; set;
        }
        //----------------------------
        int Left
        {
            get; set;
        }
        //============================
        bool CanResize
        {
            get; set;
        }
        //============================
        bool IsVisibled
        {
            // Per-item visibility; IgRowCollection.VisibledCount is the collection-level count
            // that sits beside it.
            get; set;
        }
        //-------------------------------------------------------------------------------
        //
        // Select State
        //
        //============================
        bool CanSelect
        {
            get; set;
        }
        //----------------------------
        bool IsSelected
        {
            // Per-item selection paired with CanSelect, while the panel-wide SelectionMode is a
            // separate setting.
            get; set;
        }
        //-------------------------------------------------------------------------------
    }
}
