#region Using Directives
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.Threads.Workers;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.Progresses;
#endregion

namespace ZENRIVAN.General.WinFramework.Threads.Progresses {
    #region Interface IgProgressThreadController
    /// <summary>
    /// This interface is used to represent the controller for the Progress thread.
    /// </summary>
    public interface IgProgressThreadController : IgWorkerThreadController {
        #region Public Properties
        /// <summary>
        /// If true cancel button was visible, if not cancel button was invisible.
        /// </summary>
        bool CanCancel { set; }
        #endregion
    }
    #endregion
}
