using System.Data;
using ZENRIVAN.General.ComFramework.Exceptions;

namespace ZENRIVAN.General.ComFramework.Databases
{
    /// <summary>
    ///   데이터베이스 처리자.
    /// </summary>
    public class CgDbAccessor : AgDbAccessor
    {
        //==================================================
        // Constructor / Destructor...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        /// <param name="connection">연결자.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        public CgDbAccessor(IDbConnection connection) : this(connection, null)
        {
        }

        /// <summary>
        ///   생성자.
        /// </summary>
        /// <param name="connection">연결자.</param>
        /// <param name="transaction">트랜잭션 작업자.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        public CgDbAccessor(IDbConnection connection, IDbTransaction transaction) : base(connection, transaction)
        {
            // Runs after the base has stored the connection and transaction. It currently adds no
            // state of its own.
            this.InitializeInstance();
        }

        /// <summary>
        ///   소멸자.
        /// </summary>
        ~CgDbAccessor()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 상속되는 클래스 Dispose() 전용 코드.
        /// </summary>
        /// <param name="disposing">관리 타입 존재 여부.</param>
        protected override void DisposeCore(bool disposing)
        {
            // Own cleanup runs first, then the base drops its connection and transaction
            // references.
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        //==================================================
        // Methods...
        //==================================================

        #region Instance Control...

        /// <summary>
        ///   인스턴스 초기화시 수행.
        /// </summary>
        private void InitializeInstance()
        {

        }

        /// <summary>
        ///   인스턴스 종료시 수행.
        /// </summary>
        private void TerminateInstance()
        {

        }

        #endregion
    }
}
