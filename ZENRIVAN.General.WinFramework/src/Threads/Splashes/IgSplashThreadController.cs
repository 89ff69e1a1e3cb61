#region Using Directives
using ZENRIVAN.General.WinFramework.Threads.Workers;
#endregion

namespace ZENRIVAN.General.WinFramework.Threads.Splashes {
    #region Interface IgSplashThreadController
    /// <summary>
    /// This interface is used to represent the controller for the splash thread.
    /// </summary>
    public interface IgSplashThreadController : IgWorkerThreadController {
        #region Public Properties
        /// <summary>
        /// Sets the message of a splash form.
        /// </summary>
        string Message { set; }
        /// <summary>
        /// Sets the version of a splash form.
        /// </summary>
        string Version { set; }
        #endregion

        #region Public Functions
        /// <summary>
        /// Blokcs the waiting process until the SplashForm is made ready.
        /// </summary>
        void WaitReadySplashForm();
        #endregion
    }
    #endregion
}
