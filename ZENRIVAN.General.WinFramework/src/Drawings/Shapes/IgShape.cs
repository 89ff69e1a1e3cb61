#region Using Directives
using System;
using System.Drawing;

using ZENRIVAN.General.ComFramework.SubClasses.Systems;
#endregion

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes {
    #region Interface IgShape
    /// <summary>
    /// A drawable, hit-testable shape that can be moved and resized by numbered handles;
    /// implementations are disposable and cloneable.
    /// </summary>
    public interface IgShape : IgDisposable, ICloneable {
        #region Public Properties
        /// <summary>
        /// Returns the minimum number of a handle.
        /// </summary>
        int MinHandleNo { get; }
        /// <summary>
        /// Returns the maximum number of a handle.
        /// </summary>
        int MaxHandleNo { get; }
        /// <summary>
        /// Gets or Sets the width of a line.
        /// </summary>
        float LineWidth { get; set; }
        /// <summary>
        /// Gets or Sets the color of a line.
        /// </summary>
        Color LineColor { get; set; }
        /// <summary>
        /// Gets or Sets the color of a fill.
        /// </summary>
        Color FillColor { get; set; }
        /// <summary>
        /// Gets or Sets whether the shape can be activated.
        /// </summary>
        bool CanActive { get; set; }
        /// <summary>
        /// Gets or Sets whether the shape is activated.
        /// </summary>
        bool IsActived { get; set; }
        /// <summary>
        /// Gets or Sets whether the shape can be selected.
        /// </summary>
        bool CanSelect { get; set; }
        /// <summary>
        /// Gets or Sets whether the shape is selected.
        /// </summary>
        bool IsSelected { get; set; }
        #endregion

        #region Public Functions
        /// <summary>
        /// This method is used to draw the shape to the surface of the Graphics.
        /// </summary>
        /// <param name="graphics">Specify the output area.</param>
        void Draw(Graphics graphics);
        /// <summary>
        /// This method is used to determine whether the location instance is contained within the instance of shape.
        /// </summary>
        /// <param name="point">Specify a instance of location.</param>
        /// <returns>True if containe the shape, otherwize false.</returns>
        bool ContainsPointInShape(PointF point);
        /// <summary>
        /// This method is used to return the number of a handle at the move started.
        /// </summary>
        /// <param name="point">Specify the start point of the move.</param>
        /// <returns>The number of a handle.</returns>
        int GetHandleNo(PointF point);
        /// <summary>
        /// This method is used to move the shape.
        /// </summary>
        /// <param name="deltaX">Specify the distance to move horizontally.</param>
        /// <param name="deltaY">Specify the distance to move vertically.</param>
        void Move(float deltaX, float deltaY);
        /// <summary>
        /// This method is used to resize the shape.
        /// </summary>
        /// <param name="handleNo">Specify the number of expanded handle.</param>
        /// <param name="point">Specify the new location of expanded handle.</param>
        void Resize(int handleNo, PointF point);
        #endregion
    }
    #endregion
}
