using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;


namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
    /// <summary>
    /// 폼 빌더 컬렉션을 정의한다.
    /// </summary>
    public class
        CgFormBuilderCollection : AgFormBuilderCollection
    {
        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        public CgFormBuilderCollection()
        {
        }

        /// <summary>
        /// CgFormBuilderCollection 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~CgFormBuilderCollection()
        {
        }

        #endregion
    }
}
