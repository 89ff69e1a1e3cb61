using ZENRIVAN.General.WinFramework.Events;
using System;
using ZENRIVAN.General.WinGridControl.Cells;

namespace ZENRIVAN.General.WinGridControl.Cells
{
    /// <summary>
    /// 셀 값 변경 이벤트 인수를 보유하는 클래스
    /// </summary>
    [Serializable]
    public abstract class AgCellValueChangedEventArgs : AgEventArgs, IgCellValueChangedEventArgs
    {

        #region 필드

        /// <summary>행 인덱스</summary>
        private int                 _rowIndex;
        /// <summary>열 인덱스</summary>
        private int                 _columnIndex;
        /// <summary>이전 값</summary>
        private object              _oldValue;
        /// <summary>새로운 값</summary>
        private object              _newValue;

        #endregion

        #region 생성자/소멸자

        /// <summary>
        /// AgCellValueChangedEventArgs 클래스의 생성자
        /// </summary>
        /// <param name="rowIndex">행 인덱스</param>
        /// <param name="columnIndex">열 인덱스</param>
        /// <param name="oldValue">이전 값</param>
        /// <param name="newValue">새로운 값</param>
        protected AgCellValueChangedEventArgs(int rowIndex, int columnIndex, object oldValue, object newValue)
        {
            // The values are stored once here; there are no setters, so handlers can only read
            // them.
            this.InitializeInstance(rowIndex, columnIndex, oldValue, newValue);
        }

        /// <summary>
        /// AgCellValueChangedEventArgs 클래스의 소멸자
        /// </summary>
        ~AgCellValueChangedEventArgs()
        {
        }

        #endregion

        #region 속성 접근자 메소드(Property Accessors)

        /// <summary>
        /// 행 인덱스 값을 구하는 속성 접근자
        /// </summary>
        public int RowIndex
        {
            get
            {
                // This is the row index given at construction, not looked up again when it is
                // read.
                return _rowIndex;
            }
        }

        /// <summary>
        /// 열 인덱스 값을 구하는 속성 접근자
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                // This is the column index given at construction.
                return _columnIndex;
            }
        }

        /// <summary>
        /// 이전 값을 구하는 속성 접근자
        /// </summary>
        public object OldValue
        {
            get
            {
                // This is the value before the change and may be null.
                return _oldValue;
            }
        }

        /// <summary>
        /// 새로운 값을 구하는 속성 접근자
        /// </summary>
        public object NewValue
        {
            get
            {
                // This is the value after the change and may be null.
                return _newValue;
            }
        }

        #endregion

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스 생성하여 위한 메소드
        /// </summary>
        /// <param name="rowIndex">행 인덱스</param>
        /// <param name="columnIndex">열 인덱스</param>
        /// <param name="oldValue">이전 값</param>
        /// <param name="newValue">새로운 값</param>
        private void InitializeInstance(int rowIndex, int columnIndex, object oldValue, object newValue)
        {
            // These are plain assignments; no range or null check is made on any argument.
            _rowIndex = rowIndex;
            _columnIndex = columnIndex;
            _oldValue = oldValue;
            _newValue = newValue;
        }

        #endregion
    }
}
