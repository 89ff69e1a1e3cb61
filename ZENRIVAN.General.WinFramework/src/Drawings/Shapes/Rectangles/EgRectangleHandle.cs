#region Using Directives
using System;
#endregion

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Rectangles {
    #region Enum EgRectangleHandle
    /// <summary>
    /// This enumeration is used to represent handle numbers of the shape.
    /// </summary>
    public enum EgRectangleHandle {
        /// <summary>
        /// The minimum rectangle handle.
        /// </summary>
        Minimum = TopLeft,
        /// <summary>
        /// The top-left rectangle handle.
        /// </summary>
        TopLeft = 0,
        /// <summary>
        /// The top-center rectangle handle.
        /// </summary>
        TopCenter = 1,
        /// <summary>
        /// The top-right rectangle handle.
        /// </summary>
        TopRight = 2,
        /// <summary>
        /// The middle-right rectangle handle.
        /// </summary>
        MiddleRight = 3,
        /// <summary>
        /// The bottom-right rectangle handle.
        /// </summary>
        BottomRight = 4,
        /// <summary>
        /// The bottom-center rectangle handle.
        /// </summary>
        BottomCenter = 5,
        /// <summary>
        /// The bottom-left rectangle handle.
        /// </summary>
        BottomLeft = 6,
        /// <summary>
        /// The middle-left rectangle handle.
        /// </summary>
        MiddleLeft = 7,
        /// <summary>
        /// The maximum rectangle handle.
        /// </summary>
        Maximum = MiddleLeft
    }
    #endregion
}
