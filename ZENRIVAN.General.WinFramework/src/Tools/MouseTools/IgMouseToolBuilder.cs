#region Using Directives
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools {
    #region Interface IgMouseToolBuilder
    /// <summary>
    /// This interface is used to build the implemented class of the IgMouseTool interface.
    /// </summary>
    public interface IgMouseToolBuilder {
        #region Public Functions
        /// <summary>
        /// This method is used to create an instance that has implemented the IgMouseTool interface.
        /// </summary>
        /// <returns>Return the instance of IgMouseTool class.</returns>
        IgMouseTool Create();
        /// <summary>
        /// This method is used to decide whether or not the class that implemented IgMouseTool interface is selected.
        /// </summary>
        /// <param name="mouseToolRequest">Specify the request of what tool the user has selected.</param>
        /// <returns>True if the instance of IgMouseToolBuilder class is the selected one, otherwise false.</returns>
        bool CanHandle(IgMouseToolRequest mouseToolRequest);
        #endregion
    }
    #endregion
}
