#region Using Directives
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools {
    #region Interface IgMouseTool
    /// <summary>
    /// A mouse tool is one interaction mode, such as selecting or drawing. The host forwards each
    /// mouse event of a control to the active tool. A tool can also run commands, so a menu can
    /// reach it. It owns state that lasts from MouseDown to MouseUp, which is why IsDragging turns
    /// true only once the mouse moves while a button is held. Dispose the tool when another tool
    /// replaces it.
    /// </summary>
    public interface IgMouseTool : IgDisposable, IgCommandExecutable {
        #region Public Properties
        /// <summary>
        /// Returns whether the right-button, middle-button or left-button of the mouse is down;
        /// and returns whether the mouse moved while the button was down.
        /// </summary>
        bool IsDragging { get; }
        #endregion
        #region Public Functions
        /// <summary> 
        /// This method is used to handle the MouseMove event 
        /// which occurs when the mouse pointer moves over a form or control.
        /// </summary>
        /// <param name="mouseToolRequest">Specify the MouseMove request.</param>
        void OnMouseMove(IgMouseToolRequest mouseToolRequest);
        /// <summary> 
        /// This method is used to set the beginnig of Tool.
        /// </summary>
        /// <param name="mouseToolRequest">Specify the MouseDown request.</param>
        void OnMouseDown(IgMouseToolRequest mouseToolRequest);
        /// <summary> 
        /// This method is used to set the end of the Tool.
        /// </summary>
        /// <param name="mouseToolRequest">Specify the MouseUp request.</param>
        void OnMouseUp(IgMouseToolRequest mouseToolRequest);
        /// <summary> 
        /// This method is used to handle the MouseClick event 
        /// which is raised when the user clicks the mouse.
        /// </summary>
        /// <param name="mouseToolRequest">Specify the MouseClick request.</param>
        void OnMouseClick(IgMouseToolRequest mouseToolRequest);
        /// <summary> 
        /// This method is used to handle the MouseDoubleClick event 
        /// which is raised when the user double-clicks the mouse.
        /// </summary>
        /// <param name="mouseToolRequest">Specify the MouseDoubleClick request.</param>
        void OnMouseDoubleClick(IgMouseToolRequest mouseToolRequest);
        #endregion
    }
    #endregion
}
