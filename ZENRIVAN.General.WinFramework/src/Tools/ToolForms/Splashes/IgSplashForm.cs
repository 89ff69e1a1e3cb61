#region Using Directives
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.ToolForms.Splashes {
    #region Inreface IgSplashForm
    /// <summary>
    /// This interface is used to represent a splash window.
    /// </summary>
    public interface IgSplashForm : IgDisposableForm {
        #region Public Properties
        /// <summary>
        /// Sets the message of the SplashForm.
        /// </summary>
        string Message { set; }
        /// <summary>
        /// Sets the version of the SplashForm.
        /// </summary>
        string Version { set; }
        /// <summary>
        /// Gets whether the SplashForm is activated or not.
        /// </summary>
        bool IsActivated { get; }
        #endregion

        #region Public Functions
        /// <summary> 
        /// This method is used to tell the form to update itself.
        /// </summary>
        void UpdateSplashForm();
        #endregion
    }
    #endregion
}
