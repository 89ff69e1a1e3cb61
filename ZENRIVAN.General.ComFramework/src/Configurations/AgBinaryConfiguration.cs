using System.IO;
using System.Text;
using ZENRIVAN.General.ComFramework.Exceptions;
using ZENRIVAN.General.ComFramework.Files.Binaries;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Configurations
{
    /// <summary>
    ///   바이너리 환경 설정 기본 클래스.
    /// </summary>
    public abstract class AgBinaryConfiguration : AgConfiguration, IgBinaryConfiguration
    {
        //==================================================
        // Private Variables...
        //==================================================

        /// <summary>
        ///   바이너리 리더...
        /// </summary>
        private IgBinaryReader _binaryReader;

        /// <summary>
        ///   바이너리 라이터...
        /// </summary>
        private IgBinaryWriter _binaryWriter;

        //==================================================
        // Constructor / Destructor...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        /// <remarks>
        ///   인코드는 Encoding.Default 값이 사용된다(시스템 기본 인코드 사용).
        /// </remarks>
        protected AgBinaryConfiguration(string path) : this(path, Encoding.Default)
        {
        }

        /// <summary>
        ///   상속 생성자.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <param name="encode">인코드.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        protected AgBinaryConfiguration(string path, Encoding encode) : base(path, encode)
        {
            // Reader and writer are built from Path and Encode, so the base constructor must
            // already have set both. Both objects are bound to the same file.
            this.InitializeInstance();
        }

        /// <summary>
        ///   복제 생성자.
        /// </summary>
        /// <param name="source">원본.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        protected AgBinaryConfiguration(AgBinaryConfiguration source) : base(source)
        {
            // A clone builds its own reader and writer on its own path instead of sharing the
            // source's objects. Disposing one configuration therefore leaves the other's streams
            // untouched.
            this.CloneInstance(source);
        }

        /// <summary>
        ///   소멸자.
        /// </summary>
        ~AgBinaryConfiguration()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 상속되는 클래스 Dispose() 전용 코드.
        /// </summary>
        /// <param name="disposing">관리 타입 존재 여부.</param>
        protected override void DisposeCore(bool disposing)
        {
            // Reader and writer are managed objects, so they are released only on an explicit
            // Dispose. The finalizer path goes straight to the base.
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        //==================================================
        // Methods...
        //==================================================

        #region Internal Methods...

        /// <summary>
        ///   바이너리 리더.
        /// </summary>
        protected IgBinaryReader BinaryReader
        {
            get
            {
                return _binaryReader;
            }
        }

        /// <summary>
        ///   바이너리 라이터.
        /// </summary>
        protected IgBinaryWriter BinaryWriter
        {
            get
            {
                return _binaryWriter;
            }
        }

        #endregion

        #region Public Methods...

        /// <summary>
        /// Sealed so binary configurations never offer key/value access: every call throws the
        /// unsupported exception. Derived classes work through BinaryReader and BinaryWriter
        /// instead.
        /// </summary>
        public sealed override string GetValue(string section, string key, string def)
        {
            string notice = "GetValue(string, string, string)";
            throw CgDebugUtil.ThrowUnsupported(this, notice);
        }

        /// <summary>
        /// Sealed and always throws for the same reason as GetValue, so no derived class can
        /// reintroduce text-style writes.
        /// </summary>
        public sealed override bool SetValue(string section, string key, string value)
        {
            string notice = "SetValue(string, string, string)";
            throw CgDebugUtil.ThrowUnsupported(this, notice);
        }

        #endregion

        #region Instance Control Methods...

        /// <summary>
        ///   인스턴스 초기화시 수행.
        /// </summary>
        private void InitializeInstance()
        {
            _binaryReader = this.CreateBinaryReader();
            _binaryWriter = this.CreateBinaryWriter();
        }

        /// <summary>
        ///   복제 과정 수행.
        /// </summary>
        /// <param name="source">원본.</param>
        private void CloneInstance(AgBinaryConfiguration source)
        {
            _binaryReader = this.CreateBinaryReader();
            _binaryWriter = this.CreateBinaryWriter();
        }

        /// <summary>
        ///   인스턴스 종료시 수행.
        /// </summary>
        private void TerminateInstance()
        {
            // Both fields end as null, so a second Dispose finds nothing alive and does no work.
            this.DisposeBinaryReader();
            this.DisposeBinaryWriter();
        }

        /// <summary>
        ///   바이너리 리더 생성.
        /// </summary>
        /// <returns>바이너리 리더.</returns>
        private IgBinaryReader CreateBinaryReader()
        {
            return new CgBinaryReader(this.Path, this.Encode);
        }

        /// <summary>
        ///   바이너리 라이터 생성.
        /// </summary>
        /// <returns>바이너리 라이터.</returns>
        private IgBinaryWriter CreateBinaryWriter()
        {
            return new CgBinaryWriter(this.Path, this.Encode);
        }

        /// <summary>
        ///   바이너리 리더 해제.
        /// </summary>
        private void DisposeBinaryReader()
        {
            if (CgInstanceUtil.IsAlived(_binaryReader))
            {
                _binaryWriter.Close();
                _binaryReader.Dispose();
            }
            _binaryReader = null;
        }

        /// <summary>
        ///   바이너리 라이터 해제.
        /// </summary>
        private void DisposeBinaryWriter()
        {
            // IsAlived is false for null, so after the field is cleared, Close and Dispose are
            // never reached again.
            if (CgInstanceUtil.IsAlived(_binaryWriter))
            {
                _binaryWriter.Close();
                _binaryWriter.Dispose();
            }
            _binaryWriter = null;
        }

        #endregion
    }
}
