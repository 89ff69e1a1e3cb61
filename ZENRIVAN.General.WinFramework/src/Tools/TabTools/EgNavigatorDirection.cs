#region Using Directives
using System;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Enum EgNavigatorDirection
    /// <summary>
    /// This enumeration is used to represent direction of the navigator.
    /// </summary>
    public enum EgNavigatorDirection {
        /// <summary>
        /// Left-navigator
        /// </summary>
        Left   = 0,
        /// <summary>
        /// Right-navigator
        /// </summary>
        Right = 1,
    }
    #endregion
}
