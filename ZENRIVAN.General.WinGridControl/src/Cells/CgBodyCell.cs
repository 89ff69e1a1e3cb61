using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.General.WinGridControl.Cells
{
    /// <summary>
    /// 바디셀 클래스
    /// </summary>
    [Serializable]
    public class CgBodyCell : AgCell
    {
        /// <summary>
        /// CgBodyCell 클래스의 생성자
        /// </summary>
        /// <param name="row">행</param>
        /// <param name="column">열</param>
        public CgBodyCell(IgRow row, IgColumn column) : base(row, column)
        {
            // InitializeInstance is empty; a body cell takes all of its defaults from the base
            // class.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgBodyCell 클래스의 복제 생성자
        /// </summary>
        /// <param name="source">원본 셀</param>
        /// <param name="ownerRow">소유 행</param>
        /// <param name="ownerColumn">소유 열</param>
        protected CgBodyCell(CgBodyCell source, IgRow ownerRow, IgColumn ownerColumn) : base (source, ownerRow, ownerColumn)
        {
            // Only the base cloning constructor copies state; CloneInstance adds nothing.
            this.CloneInstance(source);
        }

        /// <summary>
        /// CgBodyCell 클래스의 소멸자
        /// </summary>
        ~CgBodyCell()
        {
            // The finalizer passes false, so TerminateInstance is not reached from finalization.
            this.Dispose(false);
        }

        /// <summary>
        /// CgBodyCell 클래스의 리소스 해제 메소드
        /// </summary>
        /// <param name="disposing">리소스 해제 여부</param>
        protected override void DisposeCore(bool disposing)
        {
            // Own teardown runs only for an explicit Dispose call.
            if (disposing)
            {
                this.TerminateInstance();
            }
            // Base cleanup always runs, whichever way disposal is reached.
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// 현재 객체의 복제본를 생성하는 메소드
        /// </summary>
        /// <param name="ownerRow">소유 행</param>
        /// <param name="ownerColumn">소유 열</param>
        /// <returns>복제된 객체</returns>
        public override IgCell Clone(IgRow ownerRow, IgColumn ownerColumn)
        {
            // The clone belongs to the given ownerRow and ownerColumn rather than to the source
            // cell's owners.
            IgCell cell = new CgBodyCell(this, ownerRow, ownerColumn);
            return cell;
        }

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
        private void CloneInstance(CgBodyCell source)
        {
        }

        /// <summary>
        /// 인스턴스를 파기하여 위한 메소드
        /// </summary>
        private void TerminateInstance()
        {
        }
    }
}
