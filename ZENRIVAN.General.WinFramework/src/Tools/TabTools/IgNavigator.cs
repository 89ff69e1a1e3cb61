#region Using Directives
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgNavigator
    /// <summary>
    /// A left or right arrow drawn as a shape for scrolling tab pages; a disabled navigator should
    /// ignore clicks, and IsHover drives the hover look.
    /// </summary>
    public interface IgNavigator : IgShape {
        #region Public Properties
        /// <summary>
        /// Returns the direction of the Navigator.
        /// </summary>
        EgNavigatorDirection NavigatorDirection { get; }
        /// <summary>
        /// Gets and sets whether the Navigator is enabled or not.
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// Gets and sets whether the Navigator is hoverd or not.
        /// </summary>
        bool IsHover { get; set; }
        #endregion
    }
    #endregion
}
