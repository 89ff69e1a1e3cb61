using System.Text;

namespace ZENRIVAN.General.ComFramework.Files.Texts
{
    /// <summary>
    /// テキストファイル入力用ストリーム クラスの定義です
    /// </summary>
    public class CgTextReader : AgTextReader
    {
        #region 定数定義
        #endregion

        #region 変数定義
        #endregion

        /// <summary>
        /// テキストファイル入力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        public CgTextReader(string path) : this(path, System.Text.Encoding.Default)
        {
        }
        /// <summary>
        /// テキストファイル入力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コード</param>
        public CgTextReader(string path, System.Text.Encoding encode) : base(path, encode)
        {
            // Concrete reader with no extra state. All behaviour comes from AgTextReader.
            InitializeInstance();
        }

        #region デストラクタ
        ~CgTextReader()
        {
            // Each class in the chain has its own finalizer, but the disposed flag in AgDisposable
            // makes sure DisposeCore runs only once.
            Dispose(false);
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// テキストリーダ初期化処理
        /// </summary>
        private void InitializeInstance()
        {
        }
        #endregion
    }
}
