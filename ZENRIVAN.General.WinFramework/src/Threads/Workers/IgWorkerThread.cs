/*
 * Declares the single Run method that a worker thread type carries out.
 */
#region Using Directives
#endregion

namespace ZENRIVAN.General.WinFramework.Threads.Workers {
    #region Interface IgWorkerThread
    public interface IgWorkerThread {
        #region Public Functions
        void Run();
        #endregion
    }
    #endregion
}
