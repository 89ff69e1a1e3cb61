/*
 * Base class for stored undo/redo items that follows the AgDisposable cleanup pattern. The
 * finalizer calls Dispose(false), and the DisposeCore override runs TerminateInstance only on
 * explicit disposal before handing on to the base.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Applications.UndoRedos
{
    /// <summary>
    /// アンドゥリドゥ保存クラスの既定クラスです。
    /// </summary>
    public abstract class AgUndoRedoStored : AgDisposable, IgUndoRedoStored
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        protected AgUndoRedoStored()
            : base()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~AgUndoRedoStored()
        {
            Dispose(false);
        }

        #endregion

        #region IDisposableメンバ

        protected override void DisposeCore(bool disposing)
        {
            // Termination is limited to explicit disposal because during finalization other
            // managed objects may already have been collected.
            if (disposing)
            {
                TerminateInstance();
            }

            // The base call runs on both paths.
            base.DisposeCore(disposing);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスを終了化します。
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
