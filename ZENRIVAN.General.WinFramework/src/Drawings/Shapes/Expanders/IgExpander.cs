#region Using Directives
using System.Drawing;
using System.Drawing.Drawing2D;

using ZENRIVAN.General.WinFramework.Drawings.Shapes.Rectangles;
#endregion

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Expanders {
    #region Interface IgExpander
    /// <summary>
    /// A rectangle that also draws an expand or collapse symbol; IsExpanded selects which symbol is
    /// drawn, and SymbolColor and SymbolWidth style its border.
    /// </summary>
    public interface IgExpander : IgRectangle {
        #region Public Properties
        /// <summary>
        /// Gets or sets whether the Expander is expanded.
        /// </summary>
        bool IsExpanded { get; set; }
        /// <summary>
        /// Gets or sets the border color of a symbol.
        /// </summary>
        Color SymbolColor { get; set; }
        /// <summary>
        /// Gets or sets the border width of a symbol.
        /// </summary>
        float SymbolWidth { get; set; }
        #endregion
    }
    #endregion
}
