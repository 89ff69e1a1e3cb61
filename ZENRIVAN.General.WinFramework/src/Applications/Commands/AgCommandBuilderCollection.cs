using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;


namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
    /// <summary>
    /// 명령 빌더 컬렉션의 추상 기능을 정의한다.
    /// </summary>
    public abstract class
        AgCommandBuilderCollection :
        AgList<IgCommandBuilder>,
        IgCommandBuilderCollection
    {
        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        protected AgCommandBuilderCollection()
        {
            // The collection adds no members of its own; list behaviour comes entirely from
            // AgList.
            this.InitializeInstance();
        }

        /// <summary>
        /// AgCommandBuilderCollection 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~AgCommandBuilderCollection()
        {
        }

        #endregion


        #region 메서드를 정의한다.

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
