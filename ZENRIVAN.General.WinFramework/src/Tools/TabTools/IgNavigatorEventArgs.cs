#region Using Directives
using ZENRIVAN.General.WinFramework.Events;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgNavigatorEventArgs
    /// <summary>
    /// This class is used to represent a NavigatorEvent instance.
    /// </summary>
    public interface IgNavigatorEventArgs : IgEventArgs {
        #region Public Properties
        /// <summary>
        /// Gets the direction of the Navigator.
        /// </summary>
        EgNavigatorDirection NavigatorDirection { get; }
        #endregion
    }
    #endregion
}
