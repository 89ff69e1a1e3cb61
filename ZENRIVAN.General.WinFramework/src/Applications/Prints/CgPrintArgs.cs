namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// 프린트 인수를 정의한다.
    /// </summary>
    public class CgPrintArgs:AgPrintArgs
    {
        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// CgPrintArgs 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        public CgPrintArgs()
        {
            // Margins come from the base constructor; this class adds nothing.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgPrintArgs 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~CgPrintArgs()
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
