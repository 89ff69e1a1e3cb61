using System;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Rows
{
    /// <summary>
    /// 바디 행 클래스.
    /// </summary>
    [Serializable]
    public class CgBodyRow : AgRow
    {

        #region 생성자/소멸자

        /// <summary>
        /// CgBodyRow 클래스의 생성자
        /// </summary>
        /// <param name="ownerGridPanel">소유 그리드 패널</param>
        public CgBodyRow(IgGridPanel ownerGridPanel) : base(ownerGridPanel)
        {
            // InitializeInstance is empty; body rows use the base defaults.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgBodyRow 클래스의 복제 생성자
        /// </summary>
        /// <param name="source">원본 클래스</param>
        protected CgBodyRow(CgBodyRow source) : base(source)
        {
            // The copy comes only from the base cloning constructor.
            this.CloneInstance(source);
        }

        /// <summary>
        /// CgBodyRow 클래스의 소멸자
        /// </summary>
        ~CgBodyRow()
        {
            // The finalizer passes false, so TerminateInstance is skipped.
            this.Dispose(false);
        }

        /// <summary>
        /// CgBodyRow 클래스의 리소스 해제 메소드
        /// </summary>
        /// <param name="disposing">리소스 해제 여부</param>
        protected override void DisposeCore(bool disposing)
        {
            // Own teardown runs only on an explicit Dispose.
            if (disposing)
            {
                this.TerminateInstance();
            }
            // The base row cleanup always runs last.
            base.DisposeCore(disposing);
        }

        #endregion

        #region 가상 메소드(Virtual Methods)
        /// <summary>
        /// 현재 객체의 복제본를 생성하는 메소드
        /// </summary>
        /// <returns>복제된 객체</returns>
        public override object Clone()
        {
            // The cloning constructor keeps the CgBodyRow type in the copy.
            CgBodyRow row = new CgBodyRow(this);
            return row;
        }

        /// <summary>
        /// 셀을 생성하는 메소드
        /// </summary>
        /// <param name="column">열</param>
        /// <returns>생성된 IgCell 개체</returns>
        protected override IgCell CreateCell(IgColumn column)
        {
            // Each cell in a body row is created as a body cell.
            IgCell cell = new CgBodyCell(this, column);
            return cell;
        }

        #endregion

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스를 초기화하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// 인스턴스를 복제하여 위한 메소드
        /// </summary>
        /// <param name="source">원본 클래스</param>
        private void CloneInstance(CgBodyRow source)
        {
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
