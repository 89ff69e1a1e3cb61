#region Using Directives
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools {
    #region Interface IgMouseToolSelector
    /// <summary>
    /// This interface is used to represent a selector of the mouse tool.
    /// </summary>
    public interface IgMouseToolSelector : IgDisposable {
        #region Public Functions
        /// <summary>
        /// This method is used to add a mouse tool builder.
        /// </summary>
        /// <param name="mouseToolBuilder">Specify the instance of IgMouseToolBuilder class.</param>
        void AddBuilder(IgMouseToolBuilder mouseToolBuilder);
        /// <summary>
        /// This method is used to create the instance of IgMouseTool class.
        /// </summary>
        /// <param name="mouseToolRequest">Specify the request of what tool the user has selected.</param>
        /// <returns>Return the instance of IgMouseTool class.</returns>
        IgMouseTool Create(IgMouseToolRequest mouseToolRequest);
        #endregion
    }
    #endregion
}
