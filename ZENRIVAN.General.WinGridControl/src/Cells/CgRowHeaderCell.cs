using System.Drawing;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.General.WinGridControl.Cells
{
    /// <summary>
    /// 로우헤더셀 클래스
    /// </summary>
    [System.Serializable]
    public class CgRowHeaderCell : AgCell
    {
        /// <summary>기본 배경색</summary>
        private readonly Color _DEFAULT_COLOR_BACK = Color.FromArgb(239, 237, 222);

        /// <summary>
        /// CgRowHeaderCell 클래스의 생성자
        /// </summary>
        /// <param name="row">행</param>
        /// <param name="column">열</param>
        public CgRowHeaderCell(IgRow row, IgColumn column) : base(row, column)
        {
            // The row header background is set here; the cloning constructor does not call this.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgRowHeaderCell 클래스의 복제 생성자
        /// </summary>
        /// <param name="source">원본 셀</param>
        /// <param name="ownerRow">소유 행</param>
        /// <param name="ownerColumn">소유 열</param>
        protected CgRowHeaderCell(CgRowHeaderCell source, IgRow ownerRow, IgColumn ownerColumn) : base (source, ownerRow, ownerColumn)
        {
            // Only the base cloning constructor copies state.
            this.CloneInstance(source);
        }

        /// <summary>
        /// CgRowHeaderCell 클래스의 소멸자
        /// </summary>
        ~CgRowHeaderCell()
        {
            // The finalizer passes false, so only base cleanup runs.
            this.Dispose(false);
        }

        /// <summary>
        /// CgRowHeaderCell 클래스의 리소스 해제 메소드
        /// </summary>
        /// <param name="disposing">리소스 해제 여부</param>
        protected override void DisposeCore(bool disposing)
        {
            // Own teardown runs only on an explicit Dispose.
            if (disposing)
            {
                this.TerminateInstance();
            }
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
            IgCell cell = new CgRowHeaderCell(this, ownerRow, ownerColumn);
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
            EgLineType lineType = EgLineType.Both;

            Color lineColor = this.OwnerGridPanel.LineColor;
            float lineWidth = OwnerGridPanel.LineWidth;

            // Both lines are drawn, using the owning panel's line colour and width.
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
            // A row header cell shows its owner column's index, not its row's index.
            string text = OwnerColumn.Index.ToString();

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
        private void CloneInstance(CgRowHeaderCell source)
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
