#region Using Directives
using System;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
#endregion

namespace ZENRIVAN.General.WinFramework.Times {
    #region Interface IgStopWatch
    /// <summary>
    /// This interface is used to represent a watch.
    /// </summary>
    public interface IgStopWatch : IgDisposable {
        #region Public Properties
        /// <summary>
        /// Return the start time.
        /// </summary>
        DateTime StartTime { get; }
        /// <summary>
        /// Return the stop time.
        /// </summary>
        DateTime StopTime { get; }
        /// <summary>
        /// Returns the elapsed time.
        /// </summary>
        TimeSpan ElapsedTime { get; }
        /// <summary>
        /// Returns whether it's started.
        /// </summary>
        bool IsStarted { get; }
        #endregion

        #region Public Functions
        /// <summary>
        /// Starts the watch.
        /// </summary>
        void Start();
        /// <summary>
        /// Stops the watch.
        /// </summary>
        void Stop();
        /// <summary>
        /// Resumes the watch.
        /// </summary>
        void Resume();
        /// <summary>
        /// Restarts the watch.
        /// </summary>
        void Restart();
        #endregion
    }
    #endregion
}
