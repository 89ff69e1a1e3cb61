/*
 * Base for worker objects that pair AgDisposable cleanup with one abstract Run method. The
 * finalizer forwards to Dispose(false), so cleanup is attempted even when Dispose is never called.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Threads.Workers
{
    /// <summary>
    /// スレッド処理の既定クラスです。
    /// </summary>
    public abstract class AgDisposableWorkerThread
        : AgDisposable,
            IgDisposableWorkerThread
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~AgDisposableWorkerThread()
        {
            Dispose(false);
        }

        #endregion

        #region IgDisposableWorkerThreadメンバ

        public abstract void Run();

        #endregion
    }
}
