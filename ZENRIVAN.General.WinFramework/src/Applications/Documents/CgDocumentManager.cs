/*
 * Gives the program one shared document manager through the static Global property, created on the
 * first read of that property. Creation uses double-checked locking on a private lock object
 * together with a volatile field, so concurrent first reads still yield a single instance and
 * later reads skip the lock. The constructor stays public, so code can still build separate
 * instances with new; only Global is tied to the shared one.
 */
namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// ドキュメントマネージャクラス
    /// </summary>
    public sealed class CgDocumentManager
        : AgDocumentManager
    {
        //====================================================================================================
        // クラスメンバ変数
        //====================================================================================================

        /// <summary>排他制御用</summary>
        private static object __syncRoot = new object();

        /// <summary>クラスインスタンス</summary>
        private static volatile IgDocumentManager __manager = null;


        //====================================================================================================
        // プロパティ
        //====================================================================================================

        /// <summary>ドキュメントマネージャ(グローバル)を取得します</summary>
        public static IgDocumentManager Global
        {
            // The outer null test lets every read after the first return without locking; the
            // inner test, made while holding the lock, stops two threads that both saw null from
            // each creating an instance. Because the field is volatile, a thread reading it
            // outside the lock sees the completed object.
            get
            {
                //クラスインスタンスが生成されていなければ、以降の処理を実行する
                if (__manager == null) {
                    //排他開始
                    lock (__syncRoot) {
                        //クラスインスタンスが生成されているか判定する
                        if (__manager == null) {
                            //クラスインスタンスを生成する
                            __manager = new CgDocumentManager();
                        }
                    }
                }

                //クラスインスタンスを返却する
                return __manager;
            }
        }


        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        public CgDocumentManager()
        {
            // Runs per-instance setup once the base constructor has finished.
            InitializeInstance();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgDocumentManager()
        {
        }


        //====================================================================================================
        // メソッド
        //====================================================================================================

        //----------------------------------------------------------------------------------------------------
        // public 

        //----------------------------------------------------------------------------------------------------
        // private 

        /// <summary>
        /// インスタンスの初期化処理をシーケンスで行います
        /// </summary>
        private void InitializeInstance()
        {
        }
    }
}
