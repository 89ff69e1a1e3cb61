using System;
using System.IO;
using System.Text;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Files.Binaries
{
    /// <summary>
    ///   바이너리 파일 쓰기 기본 클래스.
    /// </summary>
    public abstract class AgBinaryWriter : AgFile, IgBinaryWriter
    {
        //==================================================
        // Private Variables...
        //==================================================

        /// <summary>
        ///   파일 스트림.
        /// </summary>
        private FileStream _fileStream;

        /// <summary>
        ///   바이너리 라이터.
        /// </summary>
        private BinaryWriter _binaryWriter;

        //==================================================
        // Constructors / Destructors...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        protected AgBinaryWriter(string path) : this(path, Encoding.Default)
        {
        }

        /// <summary>
        ///   상속 생성자.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <param name="encode">인코드.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        protected AgBinaryWriter(string path, Encoding encode) : base(path, encode)
        {
            // No file is opened here; writing requires Open first.
            this.InitializeInstance();
        }

        /// <summary>
        ///   소멸자.
        /// </summary>
        ~AgBinaryWriter()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 상속되는 클래스 Dispose() 전용 코드.
        /// </summary>
        /// <param name="disposing">관리 타입 존재 여부.</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        //==================================================
        // Methods...
        //==================================================

        /// <summary>
        ///   파일 스트림.
        /// </summary>
        protected FileStream FileStream
        {
            get
            {
                return _fileStream;
            }
        }

        /// <summary>
        ///   바이너리 라이터.
        /// </summary>
        protected BinaryWriter BinaryWriter
        {
            get
            {
                return _binaryWriter;
            }
        }

        #region Public Methods...

        /// <summary>
        ///   쓸 파일 개방.
        /// </summary>
        /// <param name="isAppend">추가 모드.</param>
        public void Open(bool isAppend)
        {
            try
            {
                // 모드 획득.
                FileMode mode = FileMode.Create;
                // Create truncates an existing file. Append keeps its content and writes at the
                // end.
                if (isAppend)
                {
                    mode = FileMode.Append;
                }

                // 엑세스 권한 획득.
                FileAccess access = FileAccess.Write;

                // 파일 개방.
                _fileStream = new FileStream(this.Path, mode, access);

                // 라이터 개시.
                _binaryWriter = new BinaryWriter(_fileStream);
            }
            catch (Exception ex)
            {
                // A partial open is closed so no stream stays holding the file, and the original
                // exception then propagates.
                this.Close();

                throw;
            }
        }

        /// <summary>
        ///   쓸 파일 폐쇄.
        /// </summary>
        public void Close()
        {
            // Closing the BinaryWriter also closes the FileStream under it. Both fields end as
            // null, so Close can be called repeatedly.
            if (!CgInstanceUtil.IsNull(_binaryWriter))
            {
                _binaryWriter.Close();
                _binaryWriter = null;
            }

            if (CgInstanceUtil.IsAlived(_fileStream))
            {
                _fileStream.Close();
                _fileStream.Dispose();
            }
            _fileStream = null;
        }

        /// <summary>
        ///   지정된 바이트 배열로 기록함.
        /// </summary>
        /// <param name="bytes">바이트 배열.</param>
        public void WriteBytes(byte[] bytes)
        {
            try
            {
                // Writes the raw bytes with no length prefix and flushes after every call. Any
                // failure closes the file, so Open must be called again before the next write.
                _binaryWriter.Write(bytes);
                _binaryWriter.Flush();
            }
            catch (Exception ex)
            {
                this.Close();
                throw;
            }
        }

        #endregion

        #region Instance Control Methods...

        /// <summary>
        ///  인스턴스 초기화.
        /// </summary>
        private void InitializeInstance()
        {
            _fileStream = null;
            _binaryWriter = null;
        }

        /// <summary>
        /// 인스턴스 종료.
        /// </summary>
        private void TerminateInstance()
        {
            // Dispose closes any open file through the same path as Close.
            this.Close();
        }
        #endregion
    }
}
