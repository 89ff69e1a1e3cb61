#region Using Directives
using System.Drawing;
#endregion

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Lines {
    #region Interface IgLine
    /// <summary>
    /// A two-point shape whose handles follow EgLineHandle: handle 0 moves Start and handle 1 moves
    /// End.
    /// </summary>
    public interface IgLine : IgShape {
        #region Public Properties
        /// <summary>
        /// Sets or gets the start point of the line.
        /// </summary>
        PointF Start { get; set; }
        /// <summary>
        /// Sets or gets the end point of the line.
        /// </summary>
        PointF End { get; set; }
        #endregion
    }
    #endregion
}
