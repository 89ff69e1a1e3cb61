#region Using Directives
using ZENRIVAN.General.WinFramework.Threads.Workers;
#endregion

namespace ZENRIVAN.General.WinFramework.Threads.Splashes {
    #region Interface IgSplashThread
    /// <summary>
    /// This interface is used to represent the sample for the stand alone splash thread application.
    /// </summary>
    public interface IgSplashThread : IgWorkerThread {
        #region Public Properties
        /// <summary>
        /// Sets the message of a splash form.
        /// </summary>
        string Message { set; }
        /// <summary>
        /// Sets the version of a splash form.
        /// </summary>
        string Version { set; }
        /// <summary>
        /// Returns whether the splash form was shown.
        /// </summary>
        bool IsShowed { get; }
        #endregion

        #region Public Functions
        /// <summary>
        /// Closes the splash form.
        /// </summary>
        void Close();
        #endregion
    }
    #endregion
}
