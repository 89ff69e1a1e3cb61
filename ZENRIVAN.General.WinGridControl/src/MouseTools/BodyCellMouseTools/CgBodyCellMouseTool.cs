using ZENRIVAN.General.WinFramework.Devices.Mouses;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.MouseTools;
using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.WinGridControl.RowColumns;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.MouseTools.BodyCellMouseTools;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinGridControl.MouseTools.BodyCellMouseTools
{
    /// <summary>
    /// 바디셀 이벤트를 수행하기 위한 마우스 도구 클래스.
    /// </summary>
    public class CgBodyCellMouseTool : AgGridMouseTool
    {
        /// <summary>
        /// CgBodyCellMouseTool 클래스의 생성자
        /// </summary>
        public CgBodyCellMouseTool()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// CgBodyCellMouseTool 클래스의 소멸자
        /// </summary>
        ~CgBodyCellMouseTool()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// CgBodyCellMouseTool 클래스의 리소스 해제 메소드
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

            // The normal arrow cursor is shown over body cells when no drag is under way.
            request.Executant.Cursor = Cursors.Arrow;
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

            // Any mouse button press makes the clicked cell the active cell.
            gridPanel.ActiveCell = args.Cell;
        }

        /// <summary>
        /// 마우스를 더블 클릭했을 때 필요한 클래스 내부의 구현
        /// </summary>
        /// <param name="mouseToolRequest">마우스 도구 요청</param>
        protected override void MouseDoubleClickCore(IgMouseToolRequest mouseToolRequest)
        {
            IgMouseToolRequest request = mouseToolRequest;
            IgGridPanel gridPanel = null;
            MouseEventArgs mouseArgs = null;
            IgGridMouseToolArgs args = null;
            this.GetArgument(request, ref gridPanel, ref mouseArgs, ref args);
            if (CgMouseUtil.IsLeftButton(mouseArgs.Button))
            {
                // Only a left double-click starts editing, and the edit applies to the active cell
                // set by the preceding press.
                gridPanel.BeginEditActiveCell();
            }
        }

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스를 초기화하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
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
