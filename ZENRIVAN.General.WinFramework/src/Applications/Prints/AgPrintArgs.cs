using ZENRIVAN.General.ComFramework.SubClasses.Systems;


namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// 프린트 시 필요한 인수와 관련된 추상 기능을
    /// 정의한다.
    /// </summary>
    /// <remarks>
    /// 이 클래스의 인스턴스는 프린트 시 주로 공용되는
    /// 인수 또는 속성(여백 등)을 보관 및 관리한다.
    /// 
    /// 프린트하고자 하는 용지 또는 문서와 관련된
    /// 사전 지정 인수 또는 속성을 이 인수로 보유하여 정의할 수 있으며,
    /// 프린트 하는 도중에 변하지 않는 값을 보관하는 재사용 가능한
    /// 객체이다.
    /// </remarks>
    public abstract class AgPrintArgs : IgPrintArgs
    {
        #region 멤버 변수를 선언한다.

        private IgMargins _margins;

        #endregion


        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        protected AgPrintArgs()
        {
            // Margins start as a fresh default object, so Margins is never null for a constructed
            // instance.
            this.InitializeInstance();
        }

        /// <summary>
        /// AgPrintArgs 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~AgPrintArgs()
        {
        }

        #endregion


        #region 프로퍼티

        /// <summary>
        /// 프린트 여백을 얻는다.
        /// </summary>
        /// <value>
        /// 프린트 여백에 대한 IgMargins를 얻는다.
        /// </value>
        /// <remarks>
        /// 현재의 프린트 문서 용지
        /// 전체 페이지에 대한 여백을 밀리미터(mm) 단위로 나타낸다.
        /// 이 여백 값과 프린터의 여백은 서로 중첩되어 재 계산
        /// 되지 않고 추가된다.
        /// </remarks>
        public IgMargins Margins
        {
            get
            {
                return _margins;
            }
        }

        #endregion


        #region 메서드

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
            // The margins object is created once and only exposed through a getter; callers change
            // its values rather than replace it.
            _margins = new CgMargins();
        }

        #endregion
    }
}
