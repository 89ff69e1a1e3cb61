using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.Panels;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Columns
{
    /// <summary>
    /// 로우헤더 열 클래스.
    /// </summary>
    [Serializable]
    public class CgRowHeaderColumn : AgColumn
    {

        #region 생성자/소멸자

        /// <summary>
        /// CgRowHeaderColumn 클래스의 생성자
        /// </summary>
        public CgRowHeaderColumn(IgGridPanel ownerGridPanel) : base(ownerGridPanel)
        {
            // InitializeInstance is empty; row header columns use the base defaults.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgRowHeaderColumn 클래스의 복제 생성자
        /// </summary>
        /// <param name="source">원본 클래스</param>
        protected CgRowHeaderColumn(CgRowHeaderColumn source) : base(source)
        {
            // The copy comes only from the base cloning constructor.
            this.CloneInstance(source);
        }

        /// <summary>
        /// CgRowHeaderColumn 클래스의 소멸자
        /// </summary>
        ~CgRowHeaderColumn()
        {
            // The finalizer passes false, so only base cleanup runs.
            this.Dispose(false);
        }

        /// <summary>
        /// CgRowHeaderColumn 클래스의 리소스 해제 메소드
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

        #endregion

        #region 가상 메소드(Virtual Methods)
        /// <summary>
        /// 현재 객체의 복제본를 생성하는 메소드
        /// </summary>
        /// <returns>복제된 객체</returns>
        public override object Clone()
        {
            // The cloning constructor keeps the CgRowHeaderColumn type in the copy.
            CgRowHeaderColumn column = new CgRowHeaderColumn(this);
            return column;
        }

        #endregion

        #region 비공개 메소드(Private Methods)

        /// <summary>
        /// 인스턴스를 초기화하여 위한 메소드
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// 인스턴스를 복제하여 위한 메소드
        /// </summary>
        /// <param name="source">원본 클래스</param>
        private void CloneInstance(CgRowHeaderColumn source)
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
