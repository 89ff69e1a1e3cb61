using System;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;
using ZENRIVAN.General.WinGridControl.Panels;

namespace ZENRIVAN.General.WinGridControl.RowColumns.Columns
{
    /// <summary>
    /// 바디 열 클래스.
    /// </summary>
    [Serializable]
    public class CgBodyColumn : AgColumn
    {

        #region 생성자/소멸자

        /// <summary>
        /// CgBodyColumn 클래스의 생성자
        /// </summary>
        public CgBodyColumn(IgGridPanel ownerGridPanel) : base(ownerGridPanel)
        {
            // InitializeInstance is empty; a body column has no defaults of its own.
            this.InitializeInstance();
        }

        /// <summary>
        /// CgBodyColumn 클래스의 복제 생성자
        /// </summary>
        /// <param name="source">원본 클래스</param>
        protected CgBodyColumn(CgBodyColumn source) : base(source)
        {
            // The copy comes only from the base cloning constructor.
            this.CloneInstance(source);
        }

        /// <summary>
        /// CgBodyColumn 클래스의 소멸자
        /// </summary>
        ~CgBodyColumn()
        {
            // The finalizer passes false, so TerminateInstance does not run during finalization.
            this.Dispose(false);
        }

        /// <summary>
        /// CgBodyColumn 클래스의 리소스 해제 메소드
        /// </summary>
        /// <param name="disposing">리소스 해제 여부</param>
        protected override void DisposeCore(bool disposing)
        {
            // Own teardown happens only on an explicit Dispose.
            if (disposing)
            {
                this.TerminateInstance();
            }
            // The base column cleanup always runs last.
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
            // The cloning constructor is used so that the copy keeps the CgBodyColumn type.
            CgBodyColumn column = new CgBodyColumn(this);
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
        private void CloneInstance(CgBodyColumn source)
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
