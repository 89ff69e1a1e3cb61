using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.MouseTools.ResizeRowHeaderColumnMouseTools;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinGridControl.MouseTools.ResizeRowHeaderColumnMouseTools
{
    /// <summary>
    /// 로우헤더칼럼 리사이즈를 위한 마우스 도구 클래스.
    /// </summary>
    public class CgResizeRowHeaderColumnMouseTool : AgGridMouseTool
    {
        /// <summary>
        /// These fields hold the cell and the column width at the moment the left button went down.
        /// </summary>
        private IgCell                                      _downCell;
        private int                                         _downWidth;

        /// <summary>
        /// CgResizeRowHeaderColumnMouseTool 클래스의 생성자
        /// </summary>
        public CgResizeRowHeaderColumnMouseTool()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CgResizeRowHeaderColumnMouseTool 클래스의 소멸자
        /// </summary>
        ~CgResizeRowHeaderColumnMouseTool()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// CgResizeRowHeaderColumnMouseTool 클래스의 리소스 해제 메소드
        /// </summary>
        /// <param name="disposing">리소스 해제 여부</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// 마우스를 끄는 액션도중 액션 조건을 충족시키지 못했을 때 마우스 커서 모양을 설정해 주는 메소드
        /// </summary>
        protected override void MouseUndraggingBegin(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            IgGridPanel gridPanel = null;
            MouseEventArgs mouseArgs = null;
            IgGridMouseToolArgs args = null;
            this.GetArgument(request, ref gridPanel, ref mouseArgs, ref args);

            // The cursor shows the horizontal resize shape while the pointer hovers without
            // dragging.
            request.Executant.Cursor = Cursors.SizeWE;
        }
        
        /// <summary>
        /// 마우스 버튼을 누를 때 필요한 클래스 내부의 구현
        /// </summary>
        /// <param name="mouseToolRequest">마우스 도구 요청</param>
        protected override void MouseDownCore(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            IgGridPanel gridPanel = null;
            MouseEventArgs mouseArgs = null;
            IgGridMouseToolArgs args = null;
            this.GetArgument(request, ref gridPanel, ref mouseArgs, ref args);

            // Any active body cell edit is ended before the resize starts.
            gridPanel.OwnerGrid.BodyPanel.EndEditActiveCell(false);

            if (CgMouseUtil.IsLeftButton(mouseArgs.Button))
            {
                // State is recorded only for the left button, so dragging with another button is
                // ignored.
                _downCell = args.Cell;
                _downWidth = args.Cell.OwnerColumn.Width;
            }
        }

        /// <summary>
        /// 마우스를 끄는 도중에 필요한 클래스 내부의 구현
        /// </summary>
        /// <param name="mouseToolRequest">마우스 도구 요청</param>
        protected override void MouseDraggingCore(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            IgGridPanel gridPanel = null;
            MouseEventArgs mouseArgs = null;
            IgGridMouseToolArgs args = null;
            this.GetArgument(request, ref gridPanel, ref mouseArgs, ref args);
            if (CgMouseUtil.IsLeftButton(mouseArgs.Button))
            {
                int top;
                int left;
                int right;
                int width;

                // Despite its name, top holds the mouse X position in grid coordinates.
                top = gridPanel.ConvertXToGrid(mouseArgs.X);
                left = ((IgRowColumn)_downCell.OwnerColumn).Left;
                right = _downCell.OwnerColumn.Right;
                width = _downCell.OwnerColumn.Width;

                // The width grows by the distance the pointer has moved past the column's right
                // edge. For example, with Right = 100 and the mouse at 120, a width of 100 becomes
                // 120.
                width += top - right;
                // The width is clamped to at least 1.
                width = (width <= 0 ? 1 : width);

                int visibleRight = gridPanel.ConvertXToGrid(gridPanel.AsPanel.Right);
                // If the column would extend past the panel's visible right edge, the width falls
                // back to the width at mouse down.
                width = (left + width > visibleRight ? _downWidth : width);

                int index = _downCell.OwnerColumn.Index;

                //몸체부 크기 수정
                gridPanel.OwnerGrid.BodyPanel.Columns[index].Width = width;

                //행 헤더 크기 수정
                _downCell.OwnerColumn.Width = width;

                // The body column is sized first and the header column second, so the two stay
                // equal; the grid is then redrawn.
                gridPanel.OwnerGrid.Redraw(true);
            }
        }

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스를 초기화하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
        {
            // Both fields start cleared until a left button press sets them.
            _downCell = null;
            _downWidth = 0;
        }

        /// <summary>
        /// 인스턴스를 파기하여 위한 메소드
        /// </summary>
        private void TerminateInstance()
        {
            // The cell reference is released so the tool no longer holds on to it.
            _downCell = null;
        }

        #endregion
    }
}
