using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.WinGridControl.RowColumns.Rows;
using System;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Rows
{
    /// <summary>
    /// 행 컬렉션에 대한 추상 클래스
    /// </summary>
    [Serializable]
    public abstract class AgRowCollection : AgList<IgRow>, IgRowCollection
    {
        /// <summary>
        /// This comparer orders rows by Top; FindAtY depends on it for the binary search.
        /// </summary>
        private CgRowTopComparer            _topComparer;

        #region 생성자/소멸자

        /// <summary>
        /// AgRowCollection 클래스의 생성자
        /// </summary>
        protected AgRowCollection() : base()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// AgRowCollection 클래스의 소멸자
        /// </summary>
        ~AgRowCollection()
        {
        }

        #endregion

        #region 속성 접근자 메소드(Property Accessors)

        /// <summary>
        /// 행의 Top 값을 가져옵니다.
        /// </summary>
        public int Top
        {
            get
            {
                if (this.Count > 0)
                {
                    // The collection's Top is the first row's Top; an empty collection gives 0.
                    return this[0].Top;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 행의 Left 값을 가져옵니다.
        /// </summary>
        public int Left
        {
            get
            {
                if (this.Count > 0)
                {
                    // Left is taken from the first row; an empty collection gives 0.
                    return this[0].Left;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 행의 Bottom 값을 가져옵니다.
        /// </summary>
        public int Bottom
        {
            get
            {
                if (this.Count > 0)
                {
                    // Bottom is taken from the last row; an empty collection gives 0.
                    return this[this.Count - 1].Bottom;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 표시된 행의 개수를 가져옵니다.
        /// </summary>
        public int VisibledCount
        {
            get
            {
                int count = 0;
                // This is a linear scan, so each read costs O(n).
                for (int i = 0; i < this.Count; i++)
                {
                    IgRow row = this[i];
                    if (row.IsVisibled)
                    {
                        count++;
                    }
                }
                return count;
            }
        }



        #endregion

        #region 공개 메소드(Public Methods)

        /// <summary>
        /// 리스트의 끝에 항목을 추가하는 메소드
        /// </summary>
        /// <param name="row">추가될 객체</param>
        public override void Add(IgRow row)
        {
            // Adding a row that is already present does nothing, so a row appears in the list at
            // most once.
            if (!this.Contains(row))
            {
                this.InnerList.Add(row);
                // Only the new last row needs its Top set; it starts at the previous row's Bottom.
                this.CalculateTop(this.Count - 1);
            }
        }

        /// <summary>
        /// 주어진 인덱스의 연관된 객체를 삽입하는 메소드
        /// </summary>
        /// <param name="index">객체가 삽입될 위치</param>
        /// <param name="row">삽입될 객체</param>
        public override void Insert(int index, IgRow row)
        {
            // Duplicate inserts are ignored. An index outside 0 to Count is left to the inner
            // list's own handling.
            if (!this.Contains(row))
            {
                this.InnerList.Insert(index, row);
                // Tops are recomputed from the insert point, so every row below the new one shifts
                // down.
                this.CalculateTop(index);
            }
        }

        /// <summary>
        /// 지정된 객체를 첫 번째 항목에서 제거하는 메소드
        /// </summary>
        /// <param name="row">제거할 객체</param>
        /// <returns>제거 성공 여부</returns>
        public override bool Remove(IgRow row)
        {
            if (this.Contains(row))
            {
                // The index is read before removal, because the rows that follow take this slot
                // and need new Tops.
                int index = this.IndexOf(row);

                this.InnerList.Remove(row);

                // When the removed row was last, no row follows it and nothing needs to be
                // recomputed.
                if (0 <= index && index < this.Count)
                {
                    this.CalculateTop(index);
                }
                
                return true;
            }
            return false;
        }

        /// <summary>
        /// 지정된 인덱스에 해당하는 행을 제거하는 메소드
        /// </summary>
        /// <param name="index">제거되는 행의 인덱스</param>
        public override void RemoveAt(int index)
        {
            // An invalid index throws here, before anything has been removed.
            IgRow row = this[index];
            this.InnerList.RemoveAt(index);

            // Removing the last row leaves nothing after it to reposition.
            if (0 <= index && index < this.Count)
            {
                this.CalculateTop(index);
            }
        }

        /// <summary>
        /// Top 위치을 계산하는 메소드
        /// </summary>
        /// <param name="index">계산을 시작할 인덱스</param>
        public void CalculateTop(int index)
        {
            // Rows are laid out back to back from 0. For example, with heights 20, 30 and 25, the
            // Tops become 0, 20 and 50.
            if (this.Count > 0)
            {
                int top = 0;
                if (index > 0)
                {
                    // Starting from the previous row's Bottom keeps the rows before index
                    // unchanged.
                    top = this[index - 1].Bottom;
                }

                for (int i = index; i < this.Count; i++)
                {
                    IgRow row = this[i];
                    row.Top = top;
                    top += row.Height;
                }
            }
        }

        /// <summary>
        /// 다음 표시된 행을 찾아 전달하는 메소드
        /// </summary>
        /// <param name="row">찾을 행</param>
        /// <returns>찾아진 행</returns>
        public IgRow FindNext(IgRow row)
        {
            // A row that is not in the collection gives null.
            int index = this.IndexOf(row);
            if (index >= 0)
            {
                // The search starts after the given row; hidden rows are skipped.
                index++;
                for (int i = index; i < this.Count; i++)
                {
                    IgRow visibleRow = this[i];
                    if (visibleRow.IsVisibled)
                    {
                        return visibleRow;
                    }
                }
                return null;
            }
            else
            {
                return null;
            }
        }       

        /// <summary>
        /// 이전 표시된 행을 찾아 전달하는 메소드
        /// </summary>
        /// <param name="row">찾을 행</param>
        /// <returns>찾아진 행</returns>
        public IgRow FindPrevious(IgRow row)
        {
            int index = this.IndexOf(row);
            if (index >= 0)
            {
                // The search moves upward from the row above the given row, skipping hidden rows.
                index--;
                for (int i = index; i >= 0; i--)
                {
                    IgRow visibleRow = this[i];
                    if (visibleRow.IsVisibled)
                    {
                        return visibleRow;
                    }
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 주어진 Point의 Y 변수 값에 해당하는 컨테인된 행을 찾아 전달하는 메소드
        /// </summary>
        /// <param name="y">찾을 행의 Y 위치</param>
        /// <returns>찾아진 행</returns>
        public IgRow FindAtY(int y)
        {
            int index = int.MinValue;

            // A temporary row with no owner is used as the search key; only its Top matters to the
            // comparer. It is disposed straight away.
            using (IgRow row = new CgBodyRow(null))
            {
                row.Top = y;
                // The binary search relies on Tops rising with the index, which CalculateTop keeps
                // true.
                index = this.InnerList.BinarySearch(row, _topComparer);
            }

            int findedIndex = int.MinValue;

            if (index >= 0)
            {
                findedIndex = index;
            }
            else
            {
                // The complement gives the insertion point; the row containing y is the one just
                // before it. For example, with Tops 0, 20 and 50 and y = 35, the insertion point
                // is 2 and the row found is at index 1.
                index = ~index;
                if (index <= 0)
                {
                    // A y above the first row's Top has no containing row.
                    findedIndex = int.MinValue;
                }
                else if (index <= this.Count)
                {
                    findedIndex = index - 1;
                }
                else
                {
                    findedIndex = int.MinValue;
                }
            }

            if (findedIndex >= 0)
            {
                // A y below the last row's Bottom is rejected. A y equal to Bottom is still
                // accepted and maps to the last row.
                if (y < this.Top || this.Bottom < y)
                {
                    findedIndex = int.MinValue;
                }
            }

            if (findedIndex != int.MinValue)
            {
                return this[findedIndex];
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스를 초기화하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
        {
            _topComparer = new CgRowTopComparer();
        }

        #endregion
    }
}
