/*
 * Provides one shared print manager through the static Global property, created on first read with
 * double-checked locking. The constructor is public, so instances made with new are separate from
 * the shared one.
 */
using ZENRIVAN.General.WinFramework.Applications.Prints;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// 印刷管理クラスです。
    /// </summary>
    public sealed class CgPrintManager : AgPrintManager
    {
        #region フィールドdeclaration

        /// <summary>
        /// 同期オブジェクトを保持します。
        /// </summary>
        private static object __syncRoot = new object();
        /// <summary>
        /// インスタンスを保持します。
        /// </summary>
        private static volatile IgPrintManager __manager = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// 印刷管理を取得します。
        /// </summary>
        public static IgPrintManager Global
        {
            get
            {
                // The unlocked check lets every read after creation return without taking the
                // lock.
                if (__manager == null)
                {
                    lock (__syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited. The field is volatile so the
                        // published reference is seen by other threads.
                        if (__manager == null)
                        {
                            __manager = new CgPrintManager();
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
        public CgPrintManager()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgPrintManager()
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
