using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.MouseTools;
using System;

namespace ZENRIVAN.General.WinGridControl.MouseTools
{
    /// <summary>
    /// 그리드 마우스 인수 클래스
    /// </summary>
    [Serializable]
    public class CgGridMouseToolArgs : AgGridMouseToolArgs
    {

        #region 생성자/소멸자

        /// <summary>
        /// CgGridMouseToolArgs 클래스의 생성자
        /// </summary>
        public CgGridMouseToolArgs(IgCell cell) : base(cell)
        {
            // All state is held by the base class; this type adds nothing to it.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgGridMouseToolArgs 클래스의 소멸자
        /// </summary>
        ~CgGridMouseToolArgs()
        {
        }

        #endregion

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스 생성하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
