using ZENRIVAN.General.WinGridControl.Panels;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using System;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Columns
{
    /// <summary>
    /// 열 컬렉션에 대한 추상 클래스
    /// </summary>
    [Serializable]
    public abstract class AgColumnCollection : AgList<IgColumn>, IgColumnCollection
    {
        /// <summary>
        /// This comparer orders columns by Left; FindAtX depends on it for the binary search.
        /// </summary>
        private CgColumnLeftComparer       _leftComparer;

        #region 생성자/소멸자

        /// <summary>
        /// AgColumnCollection 클래스의 생성자
        /// </summary>
        protected AgColumnCollection() : base()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// AgColumnCollection 클래스의 소멸자
        /// </summary>
        ~AgColumnCollection()
        {
        }

        #endregion

        #region 속성 접근자 메소드(Property Accessors)

        /// <summary>
        /// 열의 Top 위치를 가져오는 속성 접근자.
        /// </summary>
        public int Top
        {
            get
            {
                if (this.Count > 0)
                {
                    // Top is taken from the first column; an empty collection gives 0.
                    return this[0].Top;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 열의 Left 위치를 가져오는 속성 접근자.
        /// </summary>
        public int Left
        {
            get
            {
                if (this.Count > 0)
                {
                    // Left is taken from the first column; an empty collection gives 0.
                    return this[0].Left;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 열의 Right 위치를 가져오는 속성 접근자.
        /// </summary>
        public int Right
        {
            get
            {
                if (this.Count > 0)
                {
                    // Right is taken from the last column; an empty collection gives 0.
                    return this[this.Count - 1].Right;
                }
                else
                {
                    return 0;
                }
            }
        }

        #endregion

        #region 공개 메소드(Public Methods)

        /// <summary>
        /// 리스트의 끝에 항목을 추가하는 메소드
        /// </summary>
        /// <param name="column">추가될 객체</param>
        public override void Add(IgColumn column)
        {
            // Duplicate adds are ignored, so a column appears at most once.
            if (!this.Contains(column))
            {
                this.InnerList.Add(column);
                // Only the new last column needs a Left, which is the previous column's Right.
                this.CalculateLeft(this.Count - 1);
            }
        }

        /// <summary>
        /// 주어진 인덱스의 연관된 객체를 삽입하는 메소드
        /// </summary>
        /// <param name="index">객체가 삽입될 위치</param>
        /// <param name="column">삽입될 객체</param>
        public override void Insert(int index, IgColumn column)
        {
            // Duplicate inserts are ignored.
            if (!this.Contains(column))
            {
                this.InnerList.Insert(index, column);
                // Lefts are recomputed from the insert point onward, so the columns to the right
                // shift over.
                this.CalculateLeft(index);
            }
        }

        /// <summary>
        /// 지정된 객체를 첫 번째 항목에서 제거하는 메소드
        /// </summary>
        /// <param name="column">제거할 객체</param>
        /// <returns>제거 성공 여부</returns>
        public override bool Remove(IgColumn column)
        {
            if (this.Contains(column))
            {
                // The index is read before removal, because the columns that follow take this
                // slot.
                int index = this.IndexOf(column);

                this.InnerList.Remove(column);

                // When the removed column was last, nothing needs to be recomputed.
                if (0 <= index && index < this.Count)
                {
                    this.CalculateLeft(index);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// 지정된 인덱스에 해당하는 열을 제거하는 메소드
        /// </summary>
        /// <param name="index">제거되는 열의 인덱스</param>
        public override void RemoveAt(int index)
        {
            // An invalid index throws here, before the list has changed.
            IgColumn column = this[index];
            this.InnerList.RemoveAt(index);

            if (0 <= index && index < this.Count)
            {
                this.CalculateLeft(index);
            }
        }

        /// <summary>
        /// Left 위치을 계산하는 메소드
        /// </summary>
        /// <param name="index">계산을 시작할 인덱스</param>
        public void CalculateLeft(int index)
        {
            // Columns are laid out side by side from 0. For example, with widths 40, 60 and 50,
            // the Lefts become 0, 40 and 100.
            if (this.Count > 0)
            {
                int left = 0;
                if (index > 0)
                {
                    // Starting from the previous column's Right leaves the earlier columns
                    // unchanged.
                    left = this[index - 1].Right;
                }

                for (int i = index; i < this.Count; i++)
                {
                    IgColumn column = this[i];
                    column.Left = left;
                    left += column.Width;
                }
            }
        }

        /// <summary>
        /// 다음 표시된 열을 찾아 전달하는 메소드
        /// </summary>
        /// <param name="column">찾을 열</param>
        /// <returns>찾아진 열</returns>
        public IgColumn FindNext(IgColumn column)
        {
            // A column that is not in the collection gives null.
            int index = this.IndexOf(column);
            if (index >= 0)
            {
                // The search starts to the right of the given column; hidden columns are skipped.
                index++;
                for (int i = index; i < this.Count; i++)
                {
                    IgColumn visibleColumn = this[i];
                    if (visibleColumn.IsVisibled)
                    {
                        return visibleColumn;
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
        /// 이전 표시된 열을 찾아 전달하는 메소드
        /// </summary>
        /// <param name="column">찾을 열</param>
        /// <returns>찾아진 열</returns>
        public IgColumn FindPrevious(IgColumn column)
        {
            int index = this.IndexOf(column);
            if (index >= 0)
            {
                // The search moves leftward; hidden columns are skipped.
                index--;
                for (int i = index; i >= 0; i--)
                {
                    IgColumn visibleColumn = this[i];
                    if (visibleColumn.IsVisibled)
                    {
                        return visibleColumn;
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
        /// 주어진 Point의 X 변수 값에 해당하는 컨테인된 열을 찾아 전달하는 메소드
        /// </summary>
        /// <param name="x">찾을 열의 X 위치</param>
        /// <returns>찾아진 열</returns>
        public IgColumn FindAtX(int x)
        {
            int index = int.MinValue;

            // A temporary column with no owner is the search key; only its Left is compared. It is
            // disposed straight away.
            using (IgColumn column = new CgBodyColumn(null))
            {
                column.Left = x;
                // The search relies on Lefts rising with the index, which CalculateLeft keeps
                // true.
                index = this.InnerList.BinarySearch(column, _leftComparer);
            }

            int findedIndex = int.MinValue;

            if (index >= 0)
            {
                findedIndex = index;
            }
            else
            {
                // The column containing x is the one before the insertion point. For example, with
                // Lefts 0, 40 and 100 and x = 70, the column found is at index 1.
                index = ~index;
                if (index <= 0)
                {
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
                // An x past the last column's Right is rejected; x equal to Right maps to the last
                // column.
                if (x < this.Left || this.Right < x)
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
            _leftComparer = new CgColumnLeftComparer();
        }

        #endregion
    }
}
