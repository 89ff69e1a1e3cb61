using System.Drawing;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.General.WinGridControl.MouseTools.ResizeRowHeaderColumnMouseTools;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.MouseTools.RowHeaderCellMouseTools;
using ZENRIVAN.General.WinGridControl.MouseTools.GridDefaultMouseTools;

namespace ZENRIVAN.General.WinGridControl.Panels
{
    /// <summary>
    /// 로우헤더 영역 정의 UserControl입니다.
    /// </summary>
    public class CgRowHeaderPanel : CgGridPanel, IgRowHeaderPanel
    {
        #region 필드

        /// <summary>
        /// This is the line colour for the row header panel, applied to LineColor during
        /// initialization.
        /// </summary>
        private readonly Color	_DEFAULT_COLOR_LINE = Color.FromArgb(172, 168, 153);

        #endregion

        #region 생성자/소멸자

        /// <summary>
		/// CgRowHeaderPanel 클래스의 생성자
        /// </summary>
        public CgRowHeaderPanel()
        {
            // CanEdit and LineColor are set here, after the base panel constructor has run.
            InitializeInstance();
        }

        /// <summary>
        /// CgRowHeaderPanel 클래스의 소멸자
        /// </summary>
        ~CgRowHeaderPanel()
        {
            // The finalizer passes false, so TerminateInstance is skipped.
            this.Dispose(false);
        }

        /// <summary>
        /// CgRowHeaderPanel 클래스의 리소스 해제 메소드
        /// </summary>
        /// <param name="disposing">리소스 해제 여부</param>
        protected override void DisposeCore(bool disposing)
        {
            // Own teardown runs only on an explicit Dispose.
            if (disposing)
            {
                this.TerminateInstance();
            }
            // The base panel cleanup runs after this class's teardown.
            base.DisposeCore(disposing);
        }

        #endregion

        #region 속성 접근자 메소드(Property Accessors)

        /// <summary>
        /// 행의 스크롤 가능 여부를 가져오는 속성 접근자
        /// </summary>
        protected override bool CanRowScroll
        {
            get
            {
                // Rows in this panel do not scroll.
                return false;
            }
        }

        /// <summary>
        /// 열의 스크롤 가능 여부를 가져오는 속성 접근자
        /// </summary>
        protected override bool CanColumnScroll
        {
            get
            {
                // Columns in this panel may scroll.
                return true;
            }
        }

        #endregion

        #region 가상 메소드(Virtual Methods)

        /// <summary>
        /// 마우수 도구 Builder 리스트에 새로운 도구 Builder를 등록하는 메소드
        /// </summary>
        protected override void RegistMouseBuilder()
        {
            // Builders are registered in priority order. The resize tool comes first, so it can
            // claim an event before the cell tool does. The default builder is last and acts as
            // the fallback.
            this.AddMouseToolBuilder(new CgResizeRowHeaderColumnMouseToolBuilder());

            this.AddMouseToolBuilder(new CgRowHeaderCellMouseToolBuilder());

            this.AddMouseToolBuilder(new CgGridDefaultMouseToolBuilder());
        }

        /// <summary>
        /// 행을 생성하는 메소드
        /// </summary>
        /// <returns>생성된 IgRow 개체</returns>
        protected override IgRow CreateRow()
        {
            // Rows created by this panel are row header rows.
            IgRow row = new CgRowHeaderRow(this);
            return row;
        }

        /// <summary>
        /// 열을 생성하는 메소드
        /// </summary>
        /// <returns>생성된 IgColumn 개체</returns>
        protected override IgColumn CreateColumn()
        {
            // Columns created by this panel are row header columns.
            IgColumn column = new CgRowHeaderColumn(this);
            return column;
        }

        #endregion

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스를 초기화하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
        {
            // Row header cells cannot be edited.
            this.CanEdit = false;
            this.LineColor = _DEFAULT_COLOR_LINE;
        }

        /// <summary>
        /// 인스턴스를 파기하여 위한 메소드
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion
    }
}
