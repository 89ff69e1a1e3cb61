using System;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Columns
{
    /// <summary>
    /// 열 컬렉션 인스턴스
    /// </summary>
    [Serializable]
    public class CgColumnCollection : AgColumnCollection
    {
        #region 생성자/소멸자

        /// <summary>
        /// CgColumnCollection 클래스의 생성자
        /// </summary>
        public CgColumnCollection()
        {
            InitializeInstance();
        }

        /// <summary>
        /// CgColumnCollection 클래스의 소멸자
        /// </summary>
        ~CgColumnCollection()
        {
        }

        #endregion
        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스를 초기화하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
