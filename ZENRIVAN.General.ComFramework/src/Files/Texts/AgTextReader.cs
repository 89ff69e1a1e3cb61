/*
 * Reads a text file either line by line or all at once through a StreamReader opened on the
 * inherited Path and Encode. Open must be called before any read. Close, Dispose, or any read
 * failure releases the stream and leaves the object unopened, and the exception still reaches the
 * caller.
 */
using System.Text;
using System.IO;

namespace ZENRIVAN.General.ComFramework.Files.Texts
{
    /// <summary>
    /// テキストファイル入力用ストリーム基礎クラス クラスの定義です
    /// </summary>
    public abstract class AgTextReader : AgFile, IgTextReader
    {
        #region 定数定義
        #endregion

        #region 変数定義
        /// <summary>
        /// テキストファイル入力用ストリーム
        /// </summary>
        private System.IO.StreamReader _reader;
        #endregion

        /// <summary>
        /// テキストファイル入力用ストリームのコンストラクタ（機能概要）
        /// </summary>
        /// <remarks>
        /// 備考
        /// </remarks>
        /// <param name="path">ファイル名（フルパス）</param>
        protected AgTextReader(string path) : this(path, System.Text.Encoding.Default)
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
        protected AgTextReader(string path, System.Text.Encoding encode) : base(path, encode)
        {
            InitializeInstance();
        }

        #region デストラクタ
        ~AgTextReader()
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
        protected StreamReader Reader
        {
            get
            {
                return _reader;
            }
        }
        /// <summary>
        /// ファイルオープン処理
        /// </summary>
        public void Open()
        {
            // On failure, Close releases whatever reader the field still holds, so a failed reopen
            // also drops a previously opened stream before the exception is rethrown.
            try
            {
                // This throws if the file is missing or unreadable, and in that case nothing is
                // assigned.
                _reader = new StreamReader(Path, Encode);
            }
            catch (System.Exception)
            {
                //失敗時処理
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
            if (null != _reader)
            {
                // Closing the StreamReader also closes the file. Clearing the field makes repeated
                // Close calls harmless and makes later reads fail.
                _reader.Close();
                _reader = null;
            }
        }
        /// <summary>
        /// ラインリード処理
        /// </summary>
        /// <returns>ファイルから読み込んだ文字列を1行ごとに戻します</returns>
        public System.String ReadLine()
        {
            System.String result = null;
            try
            {
                // Returns the next line without its line terminator, or null once the end of the
                // file is reached. Before Open the field is null, so the call throws.
                result = _reader.ReadLine();
            }
            catch (System.Exception)
            {
                //失敗時の処理
                Close();
                result = null;
                throw;
            }
            return result;
        }
        /// <summary>
        /// 全データリード処理
        /// </summary>
        /// <returns>ファイルから読み込んだ文字列を全て戻します</returns>
        public System.String ReadAll()
        {
            System.String result = null;
            try
            {
                // Returns everything from the current position, so after some ReadLine calls only
                // the rest of the file comes back. At the end of the file it returns an empty
                // string.
                result = _reader.ReadToEnd();
            }
            catch (System.Exception)
            {
                //失敗時の処理
                Close();
                result = null;
                throw;
            }
            return result;
        }

        #region プライベート関数
        /// <summary>
        /// テキストリーダ初期化処理
        /// </summary>
        private void InitializeInstance()
        {
            _reader = null;
        }

        /// <summary>
        /// 後始末処理メソッド
        /// </summary>
        private void TerminateInstance()
        {
            // Dispose(true) reaches this, so disposing also closes the stream.
            Close();
        }
        #endregion
    }
}
