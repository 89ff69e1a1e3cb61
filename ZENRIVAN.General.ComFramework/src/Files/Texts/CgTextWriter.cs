using System.Text;

namespace ZENRIVAN.General.ComFramework.Files.Texts
{
    /// <summary>
    /// テキストファイル出力用ストリーム クラスの定義です
    /// </summary>
    public class CgTextWriter : AgTextWriter
    {
        #region 定数定義
        #endregion

        #region 変数定義
        #endregion

        /// <summary>
        /// テキストファイル出力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        public CgTextWriter(string path) : this(path, System.Text.Encoding.Default)
        {
        }
        /// <summary>
        /// テキストファイル出力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コード</param>
        public CgTextWriter(string path, System.Text.Encoding encode) : base(path, encode)
        {
            // Concrete writer with no extra state. All behaviour comes from AgTextWriter.
            InitializeInstance();
        }

        #region デストラクタ
        ~CgTextWriter()
        {
            // Safe with the other finalizers in the chain, because the base flag lets cleanup run
            // only once.
            Dispose(false);
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// テキストライタ初期化処理
        /// </summary>
        private void InitializeInstance()
        {
        }
        #endregion
    }
}
