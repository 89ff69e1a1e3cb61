#region Using Directives
using System.Drawing;

using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.TabTools {
    #region Interface IgNavigatorCollection
    /// <summary>
    /// This interface is used to represent the collection of IgNavigator.
    /// </summary>
    public interface IgNavigatorCollection : IgList<IgNavigator> {
        #region Public Functions
        /// <summary>
        /// This method is used to determine whether or not the left-Navigator is enabled.
        /// </summary>
        /// <param name="enabled">True or false.</param>
        void EnabledLeft(bool enabled);
        /// <summary>
        /// This method is used to determine whether or not the right-Navigator is enabled.
        /// </summary>
        /// <param name="enabled">True or false.</param>
        void EnabledRight(bool enabled);
        /// <summary>
        /// This method is used to determine whether the Navigator is mouse-hovered.
        /// </summary>
        /// <param name="navigator">Specify the instance of IgNavigator class.</param>
        void Hovered(IgNavigator navigator);
        /// <summary>
        /// This method is used to return whether a position is in any of the Navigators.
        /// </summary>
        /// <param name="point">Specify instance of Point class.</param>
        /// <returns>Returns the index of the Navigator that's in the pused point.</returns>
        int GetIndexAtPoint(Point point);
        #endregion
    }
    #endregion
}
