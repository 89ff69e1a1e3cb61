#region Using Directives
using System.Drawing;

using System.Collections.Generic;
#endregion

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Polygons {
    #region Interface IgPolygon
    /// <summary>
    /// Points is a live, get-only list, so vertices are added or changed through the list itself
    /// rather than by replacing it.
    /// </summary>
    public interface IgPolygon : IgShape {
        #region Public Properties
        /// <summary>
        /// Gets the System.Drawing.PointF list that define the vertex of the polygon.
        /// </summary>
        List<PointF> Points { get; }
        #endregion
    }
    #endregion
}
