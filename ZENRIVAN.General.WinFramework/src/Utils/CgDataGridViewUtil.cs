using System.Drawing.Printing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;


namespace ZENRIVAN.General.WinFramework.Utils
{
    /// <summary>
    /// 데이터 그리드 뷰를 위한 실용 기능를 정의한다.
    /// </summary>
    public static class CgDataGridViewUtil
    {
        #region 메서드

        /// <summary>
        /// 지정한 행, 열의 셀값을 얻는다.
        /// </summary>
        /// <param name="grid">그리드 뷰를 제공할 DataGridView를 제공한다.</param>
        /// <param name="rowIndex">행의 인덱스를 지정한다.</param>
        /// <param name="colIndex">열의 인덱스를 지정한다.</param>
        public static
            object GetCellValue(DataGridView grid,
            int rowIndex,int colIndex)
        {
            // Indexes are not checked; an out-of-range row or column throws from the grid.
            DataGridViewRow row = grid.Rows[rowIndex];
            DataGridViewCell cell = row.Cells[colIndex];

            return cell.Value;
        }

        /// <summary>
        /// 지정한 행에서 지정한 열의 셀값을 얻는다.
        /// </summary>
        /// <param name="row">그리드 뷰 행을 제공할 DataGridViewRow를 제공한다.</param>
        /// <param name="colIndex">열의 인덱스를 지정한다.</param>
        public static
            object GetCellValue(DataGridViewRow row,
            int colIndex)
        {
            DataGridViewCell cell = row.Cells[colIndex];

            return cell.Value;
        }

        /// <summary>
        /// 보이는 행 만의 갯수를 얻는다.
        /// </summary>
        /// <param name="grid">그리드 뷰를 제공할 DataGridView를 제공한다.</param>
        public static int GetVisibleRowCount(DataGridView grid)
        {
            DataGridViewElementStates states =
                DataGridViewElementStates.Visible;
            // Counts only rows with the Visible state.
            int count = grid.Rows.GetRowCount(states);

            return count;
        }

        /// <summary>
        /// 보이는 첫번째 행의 인덱스를 얻는다.
        /// </summary>
        /// <param name="grid">그리드 뷰를 제공할 DataGridView를 제공한다.</param>
        public static int GetVisibleFirstRowIndex(DataGridView grid)
        {
            DataGridViewElementStates states =
                DataGridViewElementStates.Visible;
            // Returns -1 when no row is visible.
            int index = grid.Rows.GetFirstRow(states);

            return index;
        }

        /// <summary>
        /// 보이는 이전 행의 인덱스를 얻는다.
        /// </summary>
        /// <param name="grid">그리드 뷰를 제공할 DataGridView를 제공한다.</param>
        /// <param name="rowIndex">이전 행의 인덱스를 얻을 시점 행의 인덱스를 지정한다.</param>
        public static
            int GetVisiblePreviousRowIndex(DataGridView grid,
            int rowIndex)
        {
            DataGridViewElementStates states =
                DataGridViewElementStates.Visible;
            // Returns -1 when there is no visible row before rowIndex.
            int index = grid.Rows.GetPreviousRow(rowIndex, states);

            return index;
        }

        /// <summary>
        /// 보이는 다음 행의 인덱스를 얻는다.
        /// </summary>
        /// <param name="grid">그리드 뷰를 제공할 DataGridView를 제공한다.</param>
        /// <param name="rowIndex">다음 행의 인덱스를 얻을 시점 행의 인덱스를 지정한다.</param>
        public static
            int GetVisibleNextRowIndex(DataGridView grid,
            int rowIndex)
        {
            DataGridViewElementStates states =
                DataGridViewElementStates.Visible;
            // Returns -1 when there is no visible row after rowIndex.
            int index = grid.Rows.GetNextRow(rowIndex, states);

            return index;
        }

        /// <summary>
        /// 보이는 행 일 경우에만 행 헤더 번호를 설정한다.
        /// </summary>
        /// <param name="grid">그리드 뷰를 제공할 DataGridView를 제공한다.</param>
        public static void SetVisibleRowHeaderNo(DataGridView grid)
        {
            int count = grid.Rows.Count;
            int no = 0;

            for (int i = 0; i < count; i++)
            {
                // Numbering skips hidden rows, so numbers stay 1, 2, 3 across visible rows; hidden
                // rows keep whatever header they had.
                if (grid.Rows[i].Visible == true)
                {
                    no++;
                    grid.Rows[i].HeaderCell.Value =
                        CgConvertUtil.ToString(no.ToString());
                }
            }
        }

        /// <summary>
        /// 현재 셀을 설정한다. 입력시 같이 포커스를 넘겨주어
        /// 행 이동이 입력과 동시에 이루어진다.
        /// </summary>
        /// <param name="grid">그리드 뷰를 제공할 DataGridView를 제공한다.</param>
        /// <param name="rowIndex">설정할 셀의 행 인덱스를 제공한다.</param>
        /// <param name="colIndex">설정할 셀의 열 인덱스를 제공한다.</param>
        public static void SetCurrentCell(DataGridView grid,
            int rowIndex,int colIndex)
        {
            // Setting CurrentCell can throw if the cell is hidden or the current edit cannot be
            // committed.
            grid.CurrentCell = grid.Rows[rowIndex].Cells[colIndex];
            // Focus follows so typing goes straight to the new cell.
            grid.Focus();
        }

        /// <summary>
        /// 현재 셀을 설정한다. 입력시 같이 포커스를 넘겨주어
        /// 행 이동이 입력과 동시에 이루어진다.
        /// </summary>
        /// <param name="row">그리드 뷰 행을 제공할 DataGridViewRow를 제공한다.</param>
        /// <param name="colIndex">설정할 셀의 열 인덱스를 제공한다.</param>
        public static void SetCurrentCell(DataGridViewRow row,
            int colIndex)
        {
            // The row must belong to a grid; a detached row has a null DataGridView.
            DataGridView grid = row.DataGridView;

            grid.CurrentCell = row.Cells[colIndex];
            grid.Focus();
        }

        /// <summary>
        /// 지정한 행, 열의 셀값이 체크 여부에 따라
        /// True 또는 False를 반환한다.
        /// </summary>
        /// <param name="grid">그리드 뷰를 제공할 DataGridView를 제공한다.</param>
        /// <param name="rowIndex">행의 인덱스를 지정한다.</param>
        /// <param name="colIndex">열의 인덱스를 지정한다.</param>
        public static bool IsChecked(DataGridView grid,
            int rowIndex,int colIndex)
        {
            object value = grid.Rows[rowIndex].Cells[colIndex].Value;
            // The value goes through text first, so both a bool and a string like "True" count;
            // anything not convertible gives false.
            string text = CgConvertUtil.ToString(value);

            return CgConvertUtil.ToBool(text, false);
        }

        /// <summary>
        /// 지정한 행에서 지정한 열의 셀값이 체크 여부에 따라
        /// True 또는 False를 반환한다.
        /// </summary>
        /// <param name="row">그리드 뷰 행을 제공할 DataGridViewRow를 제공한다.</param>
        /// <param name="colIndex">열의 인덱스를 지정한다.</param>
        public static bool IsChecked(DataGridViewRow row,
            int colIndex)
        {
            object value = row.Cells[colIndex].Value;
            string text = CgConvertUtil.ToString(value);

            return CgConvertUtil.ToBool(text, false);
        }

        #endregion
    }
}
