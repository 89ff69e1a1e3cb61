#region Using Directives
using System.Drawing;

using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Drawings.Fonts;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgPage
    /// <summary>
    /// This interface is used to represent a title of the Tabable instance.
    /// </summary>
    public interface IgPage : IgShape {
        #region Public Properties
        /// <summary>
        /// The tabbed item that this page titles; its TabText is what CalculateWidth measures.
        /// </summary>
        IgTabable Target { get; }
        IgFont TitleFont { get; }
        /// <summary>
        /// Width and Height are get-only because the width comes from CalculateWidth and the height
        /// from the top and bottom positions set by the collection.
        /// </summary>
        float Left { get; set; }
        float Top { get; set; }
        float Right { get; }
        /// <summary>
        /// Bottom has a setter, unlike Right, because the collection sets the vertical span of
        /// every page.
        /// </summary>
        float Bottom { get; set; }
        float Width { get; }
        float Height { get; }
        #endregion

        #region Public Functions
        /// <summary> 
        /// This method is used to calculate the width of a page based on the length of the text.
        /// </summary>
        /// <param name="graphics">Specify the graphics of its parent</param>
        void CalculateWidth(Graphics graphics);
        #endregion
    }
	#endregion
}
