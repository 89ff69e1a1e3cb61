#region Using Directives
using System.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools {
    #region Interface IgMouseToolRequest
    /// <summary>
    /// This interface is used to represent a request of the mouse tool.
    /// </summary>
    public interface IgMouseToolRequest {
        #region Public Properties
        /// <summary>
        /// The control that raised the event, used for invalidating and redrawing.
        /// </summary>
        Control Executant { get; }
        /// <summary>
        /// The raw WinForms mouse data: button, location and click count.
        /// </summary>
        MouseEventArgs MouseArgs { get; }
        /// <summary>
        /// Extra arguments that builders read in CanHandle to pick the tool.
        /// </summary>
        IgMouseToolArgs MouseToolArgs { get; }
        #endregion
    }
    #endregion
}
