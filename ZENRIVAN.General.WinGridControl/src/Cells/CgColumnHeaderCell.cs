using System.Drawing;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.General.WinGridControl.Cells
{
    /// <summary>
    /// 컬럼헤더셀 클래스
    /// </summary>
    [System.Serializable]
    public class CgColumnHeaderCell : AgCell
    {
        /// <summary>기본 배경색</summary>
        private readonly Color _DEFAULT_COLOR_BACK = Color.FromArgb(239, 237, 222);

        /// <summary>
        /// CgColumnHeaderCell 클래스의 생성자
        /// </summary>
        /// <param name="row">행</param>
        /// <param name="column">열</param>
        public CgColumnHeaderCell(IgRow row, IgColumn column) : base(row, column)
        {
            // The header background is set here; the cloning constructor does not call this, so a
            // clone keeps whatever fill the base copy gives it.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgColumnHeaderCell 클래스의 복제 생성자
        /// </summary>
        /// <param name="source">원본 셀</param>
        /// <param name="ownerRow">소유 행</param>
        /// <param name="ownerColumn">소유 열</param>
        protected CgColumnHeaderCell(CgColumnHeaderCell source, IgRow ownerRow, IgColumn ownerColumn) : base (source, ownerRow, ownerColumn)
        {
            // Nothing is copied here beyond what the base cloning constructor copies.
            this.CloneInstance(source);
        }

        /// <summary>
        /// CgColumnHeaderCell 클래스의 소멸자
        /// </summary>
        ~CgColumnHeaderCell()
        {
            // The finalizer passes false, so TerminateInstance is skipped and only base cleanup
            // runs.
            this.Dispose(false);
        }

        /// <summary>
        /// CgColumnHeaderCell 클래스의 리소스 해제 메소드
        /// </summary>
        /// <param name="disposing">리소스 해제 여부</param>
        protected override void DisposeCore(bool disposing)
        {
            // Managed teardown runs only on an explicit Dispose, never from the finalizer.
            if (disposing)
            {
                this.TerminateInstance();
            }
            // The base cleanup runs last, after this class has released its own state.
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
            // The clone is bound to the given row and column, not to the source cell's owners.
            IgCell cell = new CgColumnHeaderCell(this, ownerRow, ownerColumn);
            return cell;
        }

        /// <summary>
        /// 셀 레이어를 그리는 메소드
        /// </summary>
        /// <param name="graphics">Graphics 객체</param>
        /// <param name="drawArea">그리기 영역</param>
        /// <param name="cellArea">셀 영역</param>
        protected override void DrawCellLayer(Graphics graphics, Rectangle drawArea, Rectangle cellArea)
        {
            // Both lines are drawn so that header cells keep a full grid border.
            EgLineType lineType = EgLineType.Both;

            Color lineColor = this.OwnerGridPanel.LineColor;
            float lineWidth = OwnerGridPanel.LineWidth;

            // Line colour and width come from the owning panel, so the cell needs an owner panel
            // when it is drawn.
            DrawCell(graphics, drawArea, cellArea, this.FillColor, true, true, lineType, lineColor, lineWidth);
        }

        /// <summary>
        /// 값 레이어를 그리는 메소드
        /// </summary>
        /// <param name="graphics">Graphics 객체</param>
        /// <param name="drawArea">그리기 영역</param>
        /// <param name="cellArea">셀 영역</param>
        protected override void DrawValueLayer(Graphics graphics, Rectangle drawArea, Rectangle cellArea)
        {
            // A column header cell shows its owner row's index, not its column's index; a
            // zero-based index gives "0" for the first row.
            string text = OwnerRow.Index.ToString();

            ContentAlignment alignment = ContentAlignment.MiddleCenter;

            // The text is centred in the cell.
            DrawText(graphics, drawArea, cellArea, text, true, alignment, this.ValueColor);
        }

        /// <summary>
        /// 인스턴스를 초기화하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
        {
            this.FillColor = _DEFAULT_COLOR_BACK;
        }

        /// <summary>
        /// 인스턴스를 복제하여 위한 메소드
        /// </summary>
        /// <param name="source">원본 클래스</param>
        private void CloneInstance(CgColumnHeaderCell source)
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
