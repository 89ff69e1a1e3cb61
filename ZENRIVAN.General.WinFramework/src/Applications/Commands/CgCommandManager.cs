using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Controllers;


namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    /// <summary>
    /// 명령 관리자를 정의한다.
    /// </summary>
    public sealed class
        CgCommandManager : AgCommandManager
    {
        #region 멤버 변수를 선언한다.

        private static object __syncRoot;
        private static volatile IgCommandManager __manager;

        #endregion


        #region 프로퍼티를 정의한다.

        /// <summary>
        /// 전역 명령 관리자를 얻는다.
        /// </summary>
        /// <value>
        /// 전역 명령 관리자에 대한 IgCommandManager를 얻는다.
        /// </value>
        public static
            IgCommandManager Global
        {
            get
            {
                // Double-checked lazy creation; the volatile field keeps other threads from seeing
                // a half-built manager.
                if (__manager == null)
                {
                    lock (__syncRoot)
                    {
                        if (__manager == null)
                        {
                            __manager = new CgCommandManager();
                        }
                    }
                }

                return __manager;
            }
        }

        #endregion


        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// CgCommandManager 형식의 정적 운영 환경을 초기화 한다.
        /// </summary>
        static CgCommandManager()
        {
            // The lock object is created in the static constructor so it exists before the first
            // Global read.
            __syncRoot = new object();
            __manager = null;
        }

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        public CgCommandManager()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CgCommandManager 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~CgCommandManager()
        {
        }

        #endregion


        #region 메서드

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
