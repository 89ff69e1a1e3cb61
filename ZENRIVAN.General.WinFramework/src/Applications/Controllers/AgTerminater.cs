using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Commands;


namespace ZENRIVAN.General.WinFramework.Applications.Controllers
{
    /// <summary>
    /// 터미네이터의 추상 기능을 정의한다.
    /// </summary>
    public abstract class AgTerminater : IgTerminater
    {
        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        protected AgTerminater()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// AgTerminater 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~AgTerminater()
        {
        }

        #endregion


        #region 메서드


        /// <summary>
        /// 종료 전 작업을 시작한다.
        /// </summary>
        /// <returns>정상적으로 프로그램이 종료 되어야 true,
        /// 종료 진행을 중지할 경우 false를 반환한다.
        /// 예를 들어, 변경된 문서가 존재할 경우 다시 한번
        /// 사용자에게 저장 여부를 물은 후 저장을 하지 않았을 경우에는
        /// 종료 진행을 중지하는 방법 등이 해당된다.
        /// </returns>
        public virtual bool TerminateBegin()
        {
            // All three stages default to allowing termination; overriding one with false stops
            // the shutdown.
            return true;
        }

        /// <summary>
        /// 종료 시 필요한 핵심 작업을 준비한다.
        /// </summary>
        /// <returns>정상적으로 프로그램이 종료 되어야 true,
        /// 종료 진행을 중지할 경우 false를 반환한다.
        /// 예를 들어, 변경된 문서가 존재할 경우 다시 한번
        /// 사용자에게 저장 여부를 물은 후 저장을 하지 않았을 경우에는
        /// 종료 진행을 중지하는 방법 등이 해당된다.
        /// </returns>
        public virtual bool TerminateCore()
        {
            return true;
        }

        /// <summary>
        /// 종료 후 작업을 시작한다.
        /// </summary>
        /// <returns>정상적으로 프로그램이 종료 되어야 true,
        /// 종료 진행을 중지할 경우 false를 반환한다.
        /// 예를 들어, 변경된 문서가 존재할 경우 다시 한번
        /// 사용자에게 저장 여부를 물은 후 저장을 하지 않았을 경우에는
        /// 종료 진행을 중지하는 방법 등이 해당된다.
        /// </returns>
        public virtual bool TerminateEnd()
        {
            return true;
        }

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
