#region Using Directives
using System;

using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.Threads.Workers;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.Progresses;
#endregion

namespace ZENRIVAN.General.WinFramework.Threads.Progresses {
    #region Interface IgProgressThread
    /// <summary>
    /// This interface is used to represent the worker of the progress thread.
    /// </summary>
    public interface IgProgressThread : IgWorkerThread {
        #region Public Events
        /// <summary>
        /// Defines the event that is called before updateing the progress form.
        /// </summary>
        event GeneralHandler<IgEventArgs> UpdatedEvent;
        #endregion

        #region Public Properties
        /// <summary>
        /// Sets or gets the title of a progress form.
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// Sets or gets the message of a progress form.
        /// </summary>
        string Message { get; set; }
        /// <summary>
        /// Sets or gets the progress of a progress form.
        /// </summary>
        int Progress { get; set; }
        #endregion
    }
    #endregion
}
