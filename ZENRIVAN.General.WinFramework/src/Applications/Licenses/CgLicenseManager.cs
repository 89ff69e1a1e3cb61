namespace ZENRIVAN.General.WinFramework.Applications.Licenses
{
    /// <summary>
    /// 라이센스 관리자를 정의한다.
    /// </summary>
    public sealed class
        CgLicenseManager : AgLicenseManager
    {
        #region 멤버 변수를 선언한다.

        private static object __syncRoot;
        private static volatile IgLicenseManager __manager;

        #endregion


        #region 프로퍼티를 정의한다.

        /// <summary>
        /// 전역 라이센스 관리자를 얻는다.
        /// </summary>
        /// <value>
        /// 전역 라이센스 관리자에 대한 IgLicenseManager를 얻는다.
        /// </value>
        public static
            IgLicenseManager Global
        {
            get
            {
                if (__manager == null)
                {
                    lock (__syncRoot)
                    {
                        // Double-checked lazy creation; the volatile field publishes the instance
                        // safely.
                        if (__manager == null)
                        {
                            __manager = new CgLicenseManager();
                        }
                    }
                }

                return __manager;
            }
        }

        #endregion


        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// CgLicenseManager 형식의 정적 운영 환경을 초기화 한다.
        /// </summary>
        static CgLicenseManager()
        {
            // The lock object is set in the static constructor, before any Global access.
            __syncRoot = new object();
            __manager = null;
        }

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        public CgLicenseManager()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CgLicenseManager 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~CgLicenseManager()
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
