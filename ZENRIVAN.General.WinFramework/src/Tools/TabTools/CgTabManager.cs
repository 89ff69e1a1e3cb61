/*
 * Provides one shared tab manager through the static Global property, created lazily with
 * double-checked locking on a private lock object. The public constructor still allows separate
 * instances beside the shared one.
 */
using ZENRIVAN.General.WinFramework.Tools;
using ZENRIVAN.General.WinFramework.Tools.TabTools;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
    /// <summary>
    /// タブ管理クラスです。
    /// </summary>
    public sealed class CgTabManager : AgTabManager
    {
        #region フィールドdeclaration

        /// <summary>
        /// 同期オブジェクトを保持します。
        /// </summary>
        private static object __syncRoot = new object();
        /// <summary>
        /// インスタンスを保持します。
        /// </summary>
        private static volatile IgTabManager __manager = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// タブ管理を取得します。
        /// </summary>
        public static IgTabManager Global
        {
            get
            {
                // Skips the lock on every read once the instance exists.
                if (__manager == null)
                {
                    lock (__syncRoot)
                    {
                        // Rechecked under the lock so that threads which all saw null create only
                        // one manager. The volatile field makes the assigned reference visible to
                        // other threads.
                        if (__manager == null)
                        {
                            __manager = new CgTabManager();
                        }
                    }
                }
                return __manager;
            }
        }

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgTabManager()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgTabManager()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
