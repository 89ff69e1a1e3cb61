#region Using Directives
#endregion

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Rectangles {
    #region Interface IgRectangle
    /// <summary>
    /// Right and Bottom are derived as Left plus Width and Top plus Height, so they have no setter.
    /// Resizing by handles can leave a negative Width or Height; Normalize restores positive
    /// values.
    /// </summary>
    public interface IgRectangle : IgShape {
        #region Public Functions
        /// <summary>
        /// Gets or sets the left side position of a rectangle.
        /// </summary>
        float Left { get; set; }
        /// <summary>
        /// Gets or sets the top side position of a rectangle.
        /// </summary>
        float Top { get; set; }
        /// <summary>
        /// Gets the right side position of a rectangle.
        /// </summary>
        float Right { get; }
        /// <summary>
        /// Gets the bottom side position of a rectangle.
        /// </summary>
        float Bottom { get; }
        /// <summary>
        /// Gets or sets the width of a rectangle.
        /// </summary>
        float Width { get; set; }
        /// <summary>
        /// Gets or sets the height of a rectangle.
        /// </summary>
        float Height { get; set; }
        /// <summary>
        /// Normalizes a rectangle that has a negative width and/or height.
        /// </summary>
        void Normalize();
        #endregion
    }
    #endregion
}
