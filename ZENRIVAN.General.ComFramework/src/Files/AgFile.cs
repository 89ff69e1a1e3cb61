using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using System.Text;

namespace ZENRIVAN.General.ComFramework.Files
{
    /// <summary>
    /// ファイル入出力基礎クラス クラスの定義です
    /// </summary>
    public abstract class AgFile : AgDisposable, IgFile
    {
        #region 定数定義
        #endregion

        #region 変数定義
        /// <summary>
        /// ファイルパス文字列
        /// </summary>
        private System.String _path;

        /// <summary>
        /// ファイルエンコード文字列
        /// </summary>
        private System.Text.Encoding _encode;
        #endregion

        /// <summary>
        /// ファイル入出力コンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        protected AgFile(System.String path) : this(path, System.Text.Encoding.Default)
        {
        }
        /// <summary>
        /// ファイル入出力コンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コード</param>
        protected AgFile(System.String path, System.Text.Encoding encode)
        {
            // Path and encoding are stored as given and are not checked. The file is touched only
            // when a subclass opens it.
            InitializeInstance(path, encode);
        }

        #region デストラクタ
        ~AgFile()
        {
            Dispose(false);
        }
        #endregion

        #region 保護メンバ
        /// <summary>
        /// 派生オブジェクト破棄処理メンバ
        /// </summary>
        /// <param name="disposing">破棄用フラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            // Fields are cleared only on explicit Dispose. The finalizer leaves them alone.
            if (disposing)
            {
                TerminateInstance();
            }

            // The base call comes last, so the subclass clears its state before the base runs its
            // own cleanup.
            base.DisposeCore(disposing);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// ファイルパス文字列 の外部公開用のプロパティ
        /// </summary>
        public System.String Path
        {
            get
            {
                return _path;
            }
        }

        /// <summary>
        /// ファイルエンコード文字列 の外部公開用のプロパティ
        /// </summary>
        public Encoding Encode
        {
            get
            {
                return _encode;
            }
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// ファイル入出力初期化処理
        /// </summary>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コードエンコーディングクラス</param>
        private void InitializeInstance(System.String path, Encoding encode)
        {
            _path = path;
            _encode = encode;
        }

        /// <summary>
        /// 後始末処理メソッド
        /// </summary>
        private void TerminateInstance()
        {
            // After Dispose, Path and Encode return null, so reopening a disposed instance fails.
            _path = null;
            _encode = null;
        }
        #endregion
    }
}
