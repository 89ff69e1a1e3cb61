#region Using Directives
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.ToolForms.ApplicationErrors {
    #region Interface IgApplicationErrorForm
    /// <summary>
    /// This interface is used to represent an application error message box.
    /// </summary>
    public interface IgApplicationErrorForm : IgDisposableForm {
        #region Public Functions
        /// <summary>
        /// Shows the given title and message in an error form.
        /// </summary>
        void ShowForm(string title, string message);
        #endregion
    }
    #endregion
}
