/*
 * Sealed concrete controller that adds nothing to AgWorkerThreadController and only passes the
 * worker to the base constructor.
 */
namespace ZENRIVAN.General.WinFramework.Threads.Workers
{
    public sealed class CgWorkerThreadController : AgWorkerThreadController
    {
        #region コンストラクタ＆デストラクタ

        public CgWorkerThreadController(IgWorkerThread workerThread)
            : base(workerThread)
        {
        }

        ~CgWorkerThreadController()
        {
        }

        #endregion
    }
}
