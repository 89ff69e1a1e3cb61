using System;
using Common = ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsPanels;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsColumns;
using ZENRIVAN.General.WinGridControl.Cells;
using ZENRIVAN.General.WinGridControl.RowColumns.Columns;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.WbsGrids.WbsRows
{
    // WBS BODY ROW CLASS: 간트차트 WBS BODY ROW을 구현한 CnWbsBodyRow 클래스
    [Serializable]
    public class CnWbsBodyRow : AnWbsRow, InWbsBodyRow
    {
        // CONSTANT VARIABLE: 상수
        private const int _DEFAULT_HEIGHT = 20;


        #region Constructor/Destructor

        // CREATE METHOD: 생성자
        public CnWbsBodyRow(InWbsBodyPanel ownerWbsBodyPanel)
            : base(ownerWbsBodyPanel)
        {
            // New rows start 20 units tall; the owning panel may change the height later.
            this.InitializeInstance();
        }
        // CLONE METHOD: 복사 생성자
        protected CnWbsBodyRow(CnWbsBodyRow source)
            : base(source)
        {
            // The copy constructor adds no fields of its own, so a clone carries only what the
            // base copy sets.
            this.CloneInstance(source);
        }
        // DESTROY METHOD: 소멸자
        ~CnWbsBodyRow()
        {
            // The finalizer passes false, so TerminateInstance runs only on an explicit Dispose,
            // never during finalization.
            this.Dispose(false);
        }
        #endregion


        #region Dispose
        // DISPOSE METHOD: 인스턴스의 자원을 해제한다
        protected override void DisposeCore(bool disposing)
        {
            // Local cleanup runs before the base cleanup so the base state is still intact while
            // this class releases its own state.
            if (disposing) { this.TerminateInstance(); }
            base.DisposeCore(disposing);
        }
        #endregion


        #region IMPLEMENT: System.ICloneable
        // CLONE METHOD: 복제본 생성을 지원한다
        public override object Clone()
        {
            // Clone goes through the protected copy constructor, so the copy keeps the same owner
            // panel that the base copy assigns.
            return new CnWbsBodyRow(this);
        }
        #endregion


        #region Cell

        // CELL METHOD: 셀을 생성한다
        protected override IgCell CreateCell(IgColumn column)
        {
            InWbsBodyColumn wbsBodyColumn = column as InWbsBodyColumn;

            // The cast uses "as", so a column that is not an InWbsBodyColumn reaches the cell as
            // null rather than throwing here.
            return new CnWbsBodyCell(this, wbsBodyColumn);
        }
        #endregion


        #region Initialize/Terminate

        // INITIALIZE METHOD: 인스턴스를 초기화한다
        private void InitializeInstance()
        {
            this.Height = _DEFAULT_HEIGHT;
        }
        // CLONE INSTANCE METHOD: 인스턴스를 복제한다
        private void CloneInstance(CnWbsBodyRow source)
        {
        }
        // TERMINATE METHOD: 인스턴스를 종결한다
        private void TerminateInstance()
        {
        }
        #endregion
    }
}
