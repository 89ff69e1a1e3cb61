namespace ZENRIVAN.General.WinFramework.Applications.Informations
{
    /// <summary>
    /// 정보 관리자를 정의한다.
    /// </summary>
    public sealed class
        CgInformationManager : AgInformationManager
    {
        #region 멤버 변수를 선언한다.

        private static object __syncRoot;
        private static volatile IgInformationManager __manager;

        #endregion


        #region 프로퍼티를 정의한다.

        /// <summary>
        /// 전역 정보 관리자를 얻는다.
        /// </summary>
        /// <value>
        /// 전역 정보 관리자에 대한 IgInformationManager를 얻는다.
        /// </value>
        public static
            IgInformationManager Global
        {
            get
            {
                // Double-checked lazy creation under a static lock; volatile makes the published
                // instance visible to all threads.
                if (__manager == null)
                {
                    lock (__syncRoot)
                    {
                        if (__manager == null)
                        {
                            __manager = new CgInformationManager();
                        }
                    }
                }

                return __manager;
            }
        }

        #endregion


        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// CgInformationManager 형식의 정적 운영 환경을 초기화 한다.
        /// </summary>
        static CgInformationManager()
        {
            // The lock object must exist before Global is first read, hence the static
            // constructor.
            __syncRoot = new object();
            __manager = null;
        }

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        public CgInformationManager()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CgInformationManager 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~CgInformationManager()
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
