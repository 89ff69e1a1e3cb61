#region Using Directives
using ZENRIVAN.General.WinFramework.Events;
#endregion

namespace ZENRIVAN.General.WinFramework.Threads.Workers {
    #region Interface IgWorkerThreadController
    /// <summary>
    /// Starts and stops a worker and reports its EgThreadState. At any moment only one of the
    /// IsUnstarted, IsRunning, IsAborted, IsFailed or IsSucceeded checks can be true, because each
    /// one matches a single ThreadState value. CompletedEvent is raised from the worker side, so a
    /// handler that touches UI controls may need to marshal back to the UI thread.
    /// </summary>
    public interface IgWorkerThreadController {
        #region Public Events
        /// <summary>
        /// Defines the event that is called right before the worker thread is completed processing the tasks.
        /// </summary>
        event GeneralHandler<IgEventArgs> CompletedEvent;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the state of a thread.
        /// </summary>
        EgThreadState ThreadState { get; }
        /// <summary>
        /// Checks whether the thread is the Unstarted state.
        /// </summary>
        bool IsUnstarted { get; }
        /// <summary>
        /// Checks whether the thread is the Running state.
        /// </summary>
        bool IsRunning { get; }
        /// <summary>
        /// Checks whether the thread is the Aborted state.
        /// </summary>
        bool IsAborted { get; }
        /// <summary>
        /// Checks whether the thread is the Failed state.
        /// </summary>
        bool IsFailed { get; }
        /// <summary>
        /// Checks whether the thread is the Succeeded state.
        /// </summary>
        bool IsSucceeded { get; }
        #endregion
        
        #region Public Functions
        /// <summary>
        /// Starts the thread.
        /// </summary>
        void Start();
        /// <summary>
        /// Stops the thread.
        /// </summary>
        void Stop();
        #endregion
    }
    #endregion
}
