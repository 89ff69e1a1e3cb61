using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.MouseTools;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinGridControl.MouseTools
{
    /// <summary>
    /// 재정의 마우스 도구 이벤트 인수 클래스
    /// </summary>
    public abstract class AgGridMouseToolArgs : AgMouseToolArgs, IgGridMouseToolArgs
    {

        #region 필드

        /// <summary>셀</summary>
        private IgCell _cell;

        #endregion

        #region 생성자/소멸자

        /// <summary>
        /// AgGridMouseToolArgs 클래스의 생성자
        /// </summary>
        protected AgGridMouseToolArgs(IgCell cell)
        {
            // The cell is stored as given and may be null; builders check it before handing the
            // event to a tool.
            this.InitializeInstance(cell);
        }

        /// <summary>
        /// AgGridMouseToolArgs 클래스의 소멸자
        /// </summary>
        ~AgGridMouseToolArgs()
        {
        }

        #endregion

        #region 속성 접근자 메소드(Property Accessors)

        /// <summary>
        /// 셀 정보 인터페이스를 가져오는 접근자
        /// </summary>
        public IgCell Cell
        {
            get
            {
                // This is the cell under the mouse, as given at construction.
                return _cell;
            }
        }

        #endregion

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스 생성하여 위한 메소드
        /// </summary>
        /// <param name="cell">셀 객체</param>
        private void InitializeInstance(IgCell cell)
        {
            // This is a plain assignment with no null check.
            _cell = cell;
        }

        #endregion
    }
}
