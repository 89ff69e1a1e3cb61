/*
 * Abstract base for document header operators built on the AgDisposable pattern. The finalizer
 * calls Dispose(false), and the DisposeCore override runs its own teardown only when disposing is
 * true, then hands off to the base class.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>文書ヘッダ処理子</summary>
    public abstract class AgDocumentHeaderOperator : AgDisposable, IgDocumentHeaderOperator
    {
        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// 文書ヘッダ処理子を生成します。
        /// </summary>
        protected AgDocumentHeaderOperator()
        { InitializeInstance(); }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~AgDocumentHeaderOperator()
        { this.Dispose(false); }

        protected override void DisposeCore(bool disposing)
        {
            // The own teardown runs only on an explicit dispose; the finalizer path passes false
            // and goes straight to the base.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion


        #region METHOD

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        { }

        /// <summary>
        /// インスタンスを終端処理します。
        /// </summary>
        private void TerminateInstance()
        { }

        #endregion
    }
}
