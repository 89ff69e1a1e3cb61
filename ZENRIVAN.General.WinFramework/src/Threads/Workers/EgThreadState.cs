#region Using Directives
using System;
using System.Threading;
#endregion

namespace ZENRIVAN.General.WinFramework.Threads.Workers {
    #region Enum EgThreadState
    /// <summary>
    /// This enumeration is used to represent the state of a thread.
    /// </summary>
    public enum EgThreadState {
        /// <summary>
        /// Prior to a call to <see cref="Start"/>.
        /// </summary>
        Unstarted = 0,
        /// <summary>
        /// After a call to <see cref="Thread.Start"/> and before
        /// the thread state changes to <see cref="Aborted"/>.
        /// </summary>
        Running = 1,
        /// <summary>
        /// After a call to <see cref="Stop"/> and before
        /// the thread state changes to <see cref="Aborted"/>.
        /// </summary>
        Aborted = 2,
        /// <summary>
        /// The thread has failed.
        /// </summary>
        Failed = 3,
        /// <summary>
        /// The thread has succeeded.
        /// </summary>
        Succeeded = 4
    }
    #endregion
}
