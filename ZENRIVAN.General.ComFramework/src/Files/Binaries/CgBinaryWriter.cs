using System.Text;

namespace ZENRIVAN.General.ComFramework.Files.Binaries
{
    /// <summary>
    ///   바이너리 파일을 쓰는 클래스.
    /// </summary>
    public class CgBinaryWriter : AgBinaryWriter
    {
        //==================================================
        // Constructors / Destructors...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        public CgBinaryWriter(string path) : this(path, Encoding.Default)
        {
        }

        /// <summary>
        ///   생성자.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <param name="encode">인코드.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        public CgBinaryWriter(string path, Encoding encode) : base(path, encode)
        {
            // Runs after the base constructor. It adds nothing beyond the base writer.
            this.InitializeInstance();
        }
        
        /// <summary>
        ///   소멸자.
        /// </summary>
        ~CgBinaryWriter()
        {
            // Unmanaged-only cleanup path. The open file is closed only on an explicit Dispose.
            this.Dispose(false);
        }
                
        #region Instance Control Methods...

        /// <summary>
        ///  인스턴스 초기화.
        /// </summary>
        private void InitializeInstance()
        {

        }

        #endregion
    }
}
