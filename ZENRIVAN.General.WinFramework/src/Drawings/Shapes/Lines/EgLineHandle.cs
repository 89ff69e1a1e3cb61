#region Using Directives
using System;
#endregion

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Lines {
    #region Enum EgLineHandle
    /// <summary>
    /// This enumeration is used to represent handle numbers of the shape.
    /// </summary>
    public enum EgLineHandle {
        /// <summary>
        /// The minimum line handle.
        /// </summary>
        Minimum = Start,
        /// <summary>
        /// The start line handle.
        /// </summary>
        Start = 0,
        /// <summary>
        /// The end line handle.
        /// </summary>
        End = 1,
        /// <summary>
        /// The maximum line handle.
        /// </summary>
        Maximum = End
    }
    #endregion
}
