using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using System.Collections.Generic;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Columns
{
    /// <summary>
    /// Left에 근거해서 IgColumn을 비교하는 비교 클래스
    /// </summary>
    [Serializable]
    public class CgColumnLeftComparer : IComparer<IgColumn>
    {
        #region 생성자/소멸자

        /// <summary>CgColumnLeftComparer 클래스의 생성자</summary>
        public CgColumnLeftComparer()
        {
        }

        /// <summary>CgColumnLeftComparer 클래스의 소멸자</summary>
        ~CgColumnLeftComparer()
        {
        }
        #endregion

        #region 공개 메소드(Public Methods)

        /// <summary>
        /// 객체의 원소들을 비교하는 메소드
        /// </summary>
        /// <param name="x">첫 번째 비교될 객체</param>
        /// <param name="y">두 번째 비교될 객체</param>
        /// <returns>비교된 결과</returns>
        public int Compare(IgColumn x, IgColumn y)
        {
            // Columns are ordered by Left only, so two columns with the same Left compare as
            // equal. Both arguments must be IgRowColumn and non-null, or the cast throws.
            int result = ((IgRowColumn)x).Left.CompareTo(((IgRowColumn)y).Left);
            return result;
        }

        #endregion
    }
}
