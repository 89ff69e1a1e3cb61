/*
 * Gives the solution's commands the dispose pattern on top of AgCommand. The finalizer calls
 * Dispose(false), and DisposeCore runs the per-instance teardown only on an explicit dispose, then
 * hands control to the base. Both per-instance hooks are empty, so subclasses inherit only this
 * lifecycle wiring.
 */
using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands
{
    /// <summary>
    /// コマンド管理クラス(抽象クラス)
    /// </summary>
    public abstract class AcCommand : AgCommand
    {
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        protected AcCommand()
        {
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AcCommand()
        {
            Dispose(false);
        }

        /// <summary>
        /// オブジェクトの使用を終了する
        /// </summary>
        /// <param name="disposing">破棄指示</param>
        protected override void DisposeCore(bool disposing)
        {
            // Managed teardown runs only when disposing is true, because on the finalizer path
            // other managed objects may already be gone.
            if (disposing)
            {
                TerminateInstance();
            }

            // The base cleanup runs last, on both paths.
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスを終了する
        /// </summary>
        private void TerminateInstance()
        {
        }
    }
}
