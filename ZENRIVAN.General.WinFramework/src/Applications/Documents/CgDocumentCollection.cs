namespace ZENRIVAN.General.WinFramework.Applications.Documents
{
    /// <summary>
    /// 문서 컬렉션을 정의한다.
    /// </summary>
    public class
        CgDocumentCollection:AgDocumentCollection
    {
        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// CgDocumentCollection 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        public CgDocumentCollection()
        {
            // No state beyond the base collection.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgDocumentCollection 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~CgDocumentCollection()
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
