#region Using Directives
using ZENRIVAN.General.WinFramework.Events;
#endregion

namespace ZENRIVAN.General.WinFramework.Tools.ToolForms.Progresses {
    #region Interface IgProgressForm
    /// <summary>
    /// A progress window that a worker thread drives. The setters only stage values, and
    /// UpdateProgressForm applies them to the window, so it must be called after setting Title,
    /// Message or Progress. When CanCancel is false the cancel button is hidden, so CanceledEvent
    /// cannot be raised. IsActivated lets the caller wait until the form is ready before pushing
    /// updates.
    /// </summary>
    public interface IgProgressForm {
        #region Public Events
        /// <summary>
        /// Defines the event that is called when the cancel button of the progress form was clicked.
        /// </summary>
        event GeneralHandler<IgEventArgs> CanceledEvent;
        #endregion

        #region Properties
        /// <summary>
        /// Sets the title of a progress form.
        /// </summary>
        string Title { set; }
        /// <summary>
        /// Sets the message of a progress form.
        /// </summary>
        string Message { set; }
        /// <summary>
        /// Sets the progress value of a progress form.
        /// </summary>
        int Progress { set; }
        /// <summary>
        /// Sets whether the cancel button of a progress form was visible or not.
        /// </summary>
        bool CanCancel { set; }
        /// <summary>
        /// Gets whether the progress form was activated or not.
        /// </summary>
        bool IsActivated { get; }
        #endregion

        #region Functions
        /// <summary>
        /// This method is used to tell the form to update itself.
        /// </summary>
        void UpdateProgressForm();
        #endregion
    }
    #endregion
}
