#region Using Directives
using System;
using System.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms {
    #region Enum Actions
    /// <summary>
    /// This enumerator is used to represent the actions.
    /// </summary>
    [Flags]
    public enum EgActions {
        /// <summary>
        /// None.
        /// </summary>
        None = (1 << 0),
        /// <summary>
        /// Modify the Document.
        /// </summary>
        ModifyDocument = (1 << 1),
        /// <summary>
        /// Clear the Undo stack
        /// </summary>
        ClearUndo = (1 << 2),
        /// <summary>
        /// Clear the Redo stack
        /// </summary>
        ClearRedo = (1 << 3),
        /// <summary>
        /// Update the StripItems
        /// </summary>
        UpdateStripItems = (1 << 4),
        /// <summary>
        /// Shortcuts for common flag combinations; for example MD_CR_USI modifies the document,
        /// clears the redo stack and updates strip items in a single ExecuteAction call.
        /// </summary>
        MD_USI = ModifyDocument | UpdateStripItems,
        CU_USI = ClearUndo | UpdateStripItems,
        CR_USI = ClearRedo | UpdateStripItems,
        CU_CR_USI = ClearUndo | ClearRedo | UpdateStripItems,
        MD_CR_USI = ModifyDocument | ClearRedo | UpdateStripItems,
        /// <summary>
        /// The Undo stack is cleared here too, despite the name listing ClearRedo before ClearUndo;
        /// flag order has no effect on the value.
        /// </summary>
        MD_CU_CR_USI = ModifyDocument | ClearRedo | ClearUndo | UpdateStripItems
    }
    #endregion
}
