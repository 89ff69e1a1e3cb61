/*
 * Reads a whole binary file into a byte array through a FileStream wrapped by a BinaryReader.
 * Callers must call Open before ReadBytes and then Close or Dispose when done. Open and ReadBytes
 * both call Close on any exception and rethrow, so after a failure the instance holds no stream
 * and must be opened again. Dispose and the finalizer both go through DisposeCore, but only the
 * disposing path closes the file.
 */
using System;
using System.IO;
using System.Text;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Files.Binaries
{
    /// <summary>
    ///   バイナリファイルを読み込むクラス。
    /// </summary>
    public class CgBinaryReader : AgFile, IgBinaryReader
    {
        //==================================================
        // Private Variables...
        //==================================================

        /// <summary>
        ///   ファイルストリーム。
        /// </summary>
        private FileStream _fileStream;

        /// <summary>
        ///   バイナリリーダ。
        /// </summary>
        private BinaryReader _binaryReader;

        //==================================================
        // Constructors / Destructors...
        //==================================================

        /// <summary>
        ///   基本コンストラクタ。
        /// </summary>
        /// <param name="path">ファイルパス。</param>
        public CgBinaryReader(string path) : this(path, Encoding.Default)
        {
        }

        /// <summary>
        ///   コンストラクタ。
        /// </summary>
        /// <param name="path">ファイルパス。</param>
        /// <param name="encode">エンコード。</param>
        public CgBinaryReader(string path, Encoding encode) : base(path, encode)
        {
            // Both fields start null, so calling Close before Open does nothing harmful.
            this.InitializeInstance();
        }

        /// <summary>
        ///   デストラクタ。
        /// </summary>
        ~CgBinaryReader()
        {
            // Passes false, so DisposeCore skips TerminateInstance and the stream fields are not
            // touched from the finalizer.
            this.Dispose(false);
        }

        /// <summary>
        /// 派生オブジェクト破棄処理メンバ。
        /// </summary>
        /// <param name="disposing">破棄用フラグ。</param>
        protected override void DisposeCore(bool disposing)
        {
            // The reader and stream are closed only on explicit disposal, and this happens before
            // the base class runs its own cleanup.
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        //==================================================
        // Methods...
        //==================================================

        #region Public Methods...

        /// <summary>
        ///   読み込むファイルを開きます。
        /// </summary>
        public void Open()
        {
            // If creating the reader fails after the stream has opened, the catch closes the open
            // stream, so no file handle stays held before the exception is rethrown.
            try
            {
                // ファイル開放。
                _fileStream = new FileStream(this.Path, FileMode.Open, FileAccess.Read);

                // リーダ開始。
                _binaryReader = new BinaryReader(_fileStream);
            }
            catch (Exception)
            {
                this.Close();

                throw;
            }
        }

        /// <summary>
        ///   読み込むファイルを閉じます。
        /// </summary>
        public void Close()
        {
            // The reader is closed first. BinaryReader.Close also closes the stream it wraps, so
            // the stream Close and Dispose below then repeat on a closed stream, which FileStream
            // allows.
            if (!CgInstanceUtil.IsNull(_binaryReader))
            {
                _binaryReader.Close();
                _binaryReader = null;
            }

            if (CgInstanceUtil.IsAlived(_fileStream))
            {
                _fileStream.Close();
                _fileStream.Dispose();
            }
            // Cleared in every case, so a later Open always starts from an empty field.
            _fileStream = null;
        }

        /// <summary>
        ///   開いているファイルの先頭から末尾までを読み込みます。
        /// </summary>
        /// <returns>バイト配列。</returns>
        public byte[] ReadBytes()
        {
            try
            {
                // Rewinds to the start, so every call returns the whole file even after an earlier
                // read moved the position; a 1024-byte file yields 1024 bytes each time. Open must
                // have been called first, otherwise the null field throws and Close runs before
                // the rethrow.
                _fileStream.Seek(0, SeekOrigin.Begin);
                return _binaryReader.ReadBytes((int)_fileStream.Length);
            }
            catch (Exception)
            {
                this.Close();
                throw;
            }
        }

        #endregion

        #region Instance Control Methods...

        /// <summary>
        ///  インスタンス初期化。
        /// </summary>
        private void InitializeInstance()
        {
            _fileStream = null;
            _binaryReader = null;
        }

        /// <summary>
        /// インスタンス終了。
        /// </summary>
        private void TerminateInstance()
        {
            this.Close();
        }
        #endregion
    }
}
