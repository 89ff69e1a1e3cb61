using System;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Rows
{
    /// <summary>
    /// 컬럼 헤더 행 클래스.
    /// </summary>
    [Serializable]
    public class CgColumnHeaderRow : AgRow
    {

        #region 생성자/소멸자

        /// <summary>
        /// CgColumnHeaderRow 클래스의 생성자
        /// </summary>
        /// <param name="ownerGridPanel">소유 그리드 패널</param>
        public CgColumnHeaderRow(IgGridPanel ownerGridPanel) : base(ownerGridPanel)
        {
            // InitializeInstance is empty; the header row uses the base row defaults.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgColumnHeaderRow 클래스의 복제 생성자
        /// </summary>
        /// <param name="source">원본 클래스</param>
        protected CgColumnHeaderRow(CgColumnHeaderRow source) : base(source)
        {
            // Only the base copy runs, because CloneInstance copies nothing.
            this.CloneInstance(source);
        }

        /// <summary>
        /// CgColumnHeaderRow 클래스의 소멸자
        /// </summary>
        ~CgColumnHeaderRow()
        {
            // The finalizer passes false, so only base cleanup runs.
            this.Dispose(false);
        }

        /// <summary>
        /// CgColumnHeaderRow 클래스의 리소스 해제 메소드
        /// </summary>
        /// <param name="disposing">리소스 해제 여부</param>
        protected override void DisposeCore(bool disposing)
        {
            // Own teardown runs only when Dispose is called explicitly.
            if (disposing)
            {
                this.TerminateInstance();
            }
            // The base row cleanup runs after this class's own teardown.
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
            // The copy is made through the cloning constructor so that it keeps the
            // CgColumnHeaderRow type.
            CgColumnHeaderRow row = new CgColumnHeaderRow(this);
            return row;
        }

        /// <summary>
        /// 셀을 생성하는 메소드
        /// </summary>
        /// <param name="column">열</param>
        /// <returns>생성된 IgCell 개체</returns>
        protected override IgCell CreateCell(IgColumn column)
        {
            // Each cell in this row is created as a column header cell, so it draws its row index
            // as text.
            IgCell cell = new CgColumnHeaderCell(this, column);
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
        private void CloneInstance(CgColumnHeaderRow source)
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
