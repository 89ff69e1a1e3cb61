using System.Text;

namespace ZENRIVAN.General.ComFramework.Files.Xmls
{
    /// <summary>
    /// Xmlファイル出力用ストリーム クラスの定義です
    /// </summary>
    public class CgXmlWriter : AgXmlWriter
    {
        #region 定数定義
        #endregion

        #region 変数定義
        #endregion

        /// <summary>
        /// Xmlファイル出力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        public CgXmlWriter(string path) : this(path, System.Text.Encoding.Default)
        {
        }
        /// <summary>
        /// Xmlファイル出力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コード</param>
        public CgXmlWriter(string path, System.Text.Encoding encode) : base(path, encode)
        {
            // Concrete writer with no extra state. All behaviour comes from AgXmlWriter.
            InitializeInstance();
        }

        #region デストラクタ
        ~CgXmlWriter()
        {
            // Safe with the other finalizers in the chain, because the base flag lets cleanup run
            // only once.
            Dispose(false);
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// Xmlライタ初期化処理
        /// </summary>
        private void InitializeInstance()
        {
        }
        #endregion
    }
}
