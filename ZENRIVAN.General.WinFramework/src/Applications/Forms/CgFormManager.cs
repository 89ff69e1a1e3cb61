/*
 * Sealed concrete form manager that adds nothing to AgFormManager except a lazily created shared
 * instance. Global uses double-checked locking on a private lock object: the first reader creates
 * the manager inside the lock, and later readers return the stored one without locking. The
 * constructor is public, so code can still create separate managers that do not share builders
 * with Global.
 */
namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
    #region CgFormManager

    /// <summary>
    /// <p>フォーム機能を提供するクラスです。</p>
    /// </summary>
    public sealed class CgFormManager : AgFormManager
    {
        #region フィールド
        #region プライベート

        private static object                               __syncRoot          = new object();
        /// <summary>
        /// Marked volatile so that a thread reading outside the lock sees a fully published
        /// reference written by another thread.
        /// </summary>
        private static volatile ZENRIVAN.General.WinFramework.Applications.Forms.IgFormManager   __manager = null;

        #endregion
        #endregion

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        static CgFormManager()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// <p>フォーム機能を提供するクラスのインスタンスを取得します。</p>
        /// </summary>
        public static ZENRIVAN.General.WinFramework.Applications.Forms.IgFormManager Global
        {
            get
            {
                if (__manager == null)
                {
                    lock (__syncRoot)
                    {
                        // Checked again under the lock because another thread may have created the
                        // manager while this one waited.
                        if (__manager == null)
                        {
                            __manager = new CgFormManager();
                        }
                    }
                }
                return __manager;
            }
        }

        #endregion

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        public CgFormManager()
        {
            // インスタンスを初期化します。
            InitializeInstance();
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~CgFormManager()
        {
        }

        #endregion

        #region インスタンス
        #region ユーザ定義コード
        #region プライベート
        #region メソッド

        // インスタンスを確保します。
        private void InitializeInstance()
        {
        }

        #endregion
        #endregion
        #endregion
        #endregion
    }

    #endregion
}
