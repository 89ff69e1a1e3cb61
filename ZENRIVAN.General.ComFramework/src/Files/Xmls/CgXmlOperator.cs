/*
 * Makes the XML operator directly constructible without changing its loading, lookup or saving
 * behaviour. The one-argument form reads with Encoding.Default.
 */
using System.Text;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Files.Xmls
{
    /// <summary>
    /// Xml操作 クラスの定義です
    /// </summary>
    public class CgXmlOperator : AgXmlOperator
    {
        #region 定数定義
        #endregion

        #region 変数定義
        #endregion

        /// <summary>
        /// Xml操作初期化処理
        /// </summary>
        /// <param name="path">ファイル名（フルパス）</param>
        public CgXmlOperator(string path) : this(path, System.Text.Encoding.Default)
        {
        }
        /// <summary>
        /// Xml操作初期化処理
        /// </summary>
        /// <param name="path">ファイル名（フルパス）</param>
        /// <param name="encode">文字コード</param>
        public CgXmlOperator(string path, System.Text.Encoding encode)
            : base(path, encode)
        {
            // The base stores the path and encoding; no file is read until Open is called.
            InitializeInstance();
        }

        #region デストラクタ
        /// <summary>
        /// The disposed flag in AgDisposable makes this and the chained base finalizers run the
        /// cleanup at most once.
        /// </summary>
        ~CgXmlOperator()
        {
            Dispose(false);
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// Xml操作初期化処理
        /// </summary>
        private void InitializeInstance()
        {
        }
        #endregion
    }
}
