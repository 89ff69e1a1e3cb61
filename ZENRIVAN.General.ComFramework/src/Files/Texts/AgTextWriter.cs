/*
 * Writes text to a file through a StreamWriter opened on the inherited Path and Encode, either
 * replacing or extending the file. Open must be called before any write, and each write is flushed
 * at once. A failure closes the stream before the exception is rethrown, so Open must be called
 * again after an error.
 */
using System;
using System.IO;
using System.Text;

namespace ZENRIVAN.General.ComFramework.Files.Texts
{
    /// <summary>
    /// テキストファイル出力用ストリーム基礎クラス クラスの定義です
    /// </summary>
    public abstract class AgTextWriter : AgFile, IgTextWriter
    {
        #region 定数定義
        #endregion

        #region 変数定義
        /// <summary>
        /// テキストファイル出力用ストリーム
        /// </summary>
        System.IO.StreamWriter _writer;
        #endregion
        /// <summary>
        /// テキストファイル出力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        protected AgTextWriter(string path) : this(path, System.Text.Encoding.Default)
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
        protected AgTextWriter(string path, System.Text.Encoding encode) : base(path, encode)
        {
            InitializeInstance();
        }

        #region デストラクタ
        ~AgTextWriter()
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
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion
        protected StreamWriter Writer
        {
            get
            {
                return _writer;
            }
        }
        /// <summary>
        /// ファイルオープン処理
        /// </summary>
        /// <param name="isAppend">追加条件</param>
        public void Open(Boolean isAppend)
        {
            // If construction fails, Close drops any writer still held from an earlier Open,
            // leaving the object unopened.
            try
            {
                // isAppend true adds to an existing file and false truncates it. In both cases a
                // missing file is created.
                _writer = new StreamWriter(Path, isAppend, Encode);
            }
            catch (System.Exception)
            {
                //失敗時の処理
                Close();
                throw;
            }
        }
        /// <summary>
        /// ファイルクローズ処理
        /// </summary>
        public void Close()
        {
            //ストリーム利用中の場合ののみクローズを行う
            if (null != _writer)
            {
                // Closing writes out any buffered text and releases the file. The null check makes
                // repeated calls harmless.
                _writer.Close();
                _writer = null;
            }
        }
        /// <summary>
        /// ラインライト処理
        /// </summary>
        /// <param name="text">書き込み文字列</param>
        public void WriteLine(System.String text)
        {
            try
            {
                // The platform newline is appended after text; a null text writes only the
                // newline.
                _writer.WriteLine(text);
                // Flushing after every call puts each line in the file at once, so the text
                // survives even if Close is never reached. The cost is one flush per line.
                _writer.Flush();
            }
            catch (System.Exception)
            {
                //失敗時の処理
                Close();
                throw;
            }
        }
        /// <summary>
        /// 全データライト処理
        /// </summary>
        /// <param name="text">書き込み文字列</param>
        public void WriteAll(System.String text)
        {
            try
            {
                // No newline is added here, and a null text writes nothing.
                _writer.Write(text);
                _writer.Flush();
            }
            catch (System.Exception)
            {
                //失敗時の処理
                Close();
                throw;
            }
        }

        #region プライベート関数
        /// <summary>
        /// テキストライタ初期化処理
        /// </summary>
        private void InitializeInstance()
        {
            _writer = null;
        }

        /// <summary>
        /// 後始末処理メソッド
        /// </summary>
        private void TerminateInstance()
        {
            // Disposing closes any open stream through Close.
            Close();
        }
        #endregion
    }
}
