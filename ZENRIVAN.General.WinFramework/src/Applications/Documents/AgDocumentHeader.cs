/*
 * Abstract base for document headers that combines disposal through AgDisposable with cloning left
 * to subclasses. The parameterless constructor runs InitializeInstance, and the copying
 * constructor runs CloneInstance with the source header. Both private steps have empty bodies
 * here, so neither copies nor sets any state. On disposal, DisposeCore runs TerminateInstance only
 * for an explicit dispose and then always hands on to the base class, while the finalizer goes
 * through Dispose(false).
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    public abstract class AgDocumentHeader : AgDisposable, IgDocumentHeader
    {
        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        /// <param name="source">複製元となるオブジェクト。</param>
        protected AgDocumentHeader(AgDocumentHeader source)
        {
            // インスタンスを複製します。
            CloneInstance(source);
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~AgDocumentHeader()
        {
            // Passing false tells DisposeCore it is running from the finalizer, so the managed
            // clean-up step is skipped.
            Dispose(false);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// <p>インスタンスの複製を行います。</p>
        /// </summary>
        /// <returns>インスタンスの複製</returns>
        public abstract object Clone();

        #endregion

        #region プロテクト

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                // マネージ オブジェクト
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region インスタンス

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        protected AgDocumentHeader()
        {
            // インスタンスを初期化します。
            InitializeInstance();
        }

        #endregion

        #region メソッド

        private void InitializeInstance()
        {
        }

        private void CloneInstance(AgDocumentHeader documentHeader)
        {
        }

        private void TerminateInstance()
        {

        }

        #endregion

        #endregion
    }
}
