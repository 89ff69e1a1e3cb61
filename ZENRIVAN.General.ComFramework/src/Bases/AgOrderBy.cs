using System;
using ZENRIVAN.General.ComFramework.Exceptions;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Bases
{
    /// <summary>
    /// 기본 정렬 방식 클래스.
    /// </summary>
    [Serializable]
    public abstract class AgOrderBy : AgDisposable, IgOrderBy
    {
        //==================================================
        // Private Variables...
        //==================================================

        /// <summary>
        /// 정렬 방향.
        /// </summary>
        private EgOrderDirection _orderDirection;

        //==================================================
        // Constructor / Destructor...
        //==================================================

        /// <summary>
        ///   기본 생성자.
        /// </summary>
        protected AgOrderBy()
        {
            // New instances start in ascending order.
            this.InitializeInstance();
        }

        /// <summary>
        ///   복제 생성자.
        /// </summary>
        /// <param name="source">원본.</param>
        /// <exception cref="CgArgumentErrorException">가변자가 유효하지 않을 때 예외 처리.</exception>
        protected AgOrderBy(AgOrderBy source)
        {
            this.CloneInstance(source);
        }

        /// <summary>
        ///   소멸자.
        /// </summary>
        ~AgOrderBy()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 상속되는 클래스 Dispose() 전용 코드.
        /// </summary>
        /// <param name="disposing">관리 타입 존재 여부.</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        //==================================================
        // Methods...
        //==================================================

        #region Overrides AgBase...

        #region Properties...

        /// <summary>
        ///   정렬 방식.
        /// </summary>
        public EgOrderDirection OrderDirection
        {
            get
            {
                return _orderDirection;
            }
            set
            {
                EgOrderDirection orderBy = value;
                if (orderBy != _orderDirection)
                {
                    _orderDirection = orderBy;
                }
            }
        }

        /// <summary>
        ///   정렬 방식 전용 SQL 문.
        /// </summary>
        public string OrderDirectionAsSql
        {
            get
            {
                // Any value other than Descending yields ASC, including values the enum does not
                // define.
                string result = "ASC";
                if (_orderDirection == EgOrderDirection.Descending)
                {
                    result = "DESC";
                }
                return result;
            }
        }

        #endregion

        #region Abstract Methods...

        public abstract object Clone();

        #endregion

        #region Virtual Instance Control Methods...

        /// <summary>
        ///   인스턴스 초기화시 수행.
        /// </summary>
        private void InitializeInstance()
        {
            this.OrderDirection = EgOrderDirection.Ascending;
        }

        /// <summary>
        ///   복제 과정 수행.
        /// </summary>
        /// <param name="source">원본.</param>
        private void CloneInstance(AgOrderBy source)
        {
            // The source's direction is copied field to field, bypassing the setter.
            _orderDirection = source._orderDirection;
        }

        /// <summary>
        ///   인스턴스 종료시 수행.
        /// </summary>
        private void TerminateInstance()
        {

        }

        #endregion

        #endregion
    }
}
