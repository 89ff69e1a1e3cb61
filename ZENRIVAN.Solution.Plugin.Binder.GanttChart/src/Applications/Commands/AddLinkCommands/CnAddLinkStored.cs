/*
 * Adds no state or behaviour of its own beyond the base class AnCurrentStored and the interface
 * InAddLinkStored. Its constructor and dispose path follow the same pattern as the other gantt
 * chart classes, but its Initialize and Terminate steps are empty.
 */
using Common = ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarCells;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarColumns;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using Configuration = ZENRIVAN.Solution.Common.Framework.Configurations;
using FrameworkUtil = ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Lines;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.General.WinFramework.Drawings;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Commands.AddLinkCommands
{
    // ADD LINK STORED CLASS: 간트차트 ADD LINK STORED 을 구현한 CnAddLinkStored 클래스 
    public class CnAddLinkStored : AnCurrentStored, InAddLinkStored
    {
        #region Constructor/Destructor

        // CREATE METHOD: 생성자
        public CnAddLinkStored()
        {
            this.InitializeInstance();
        }
        // DESTROY METHOD: 소멸자
        ~CnAddLinkStored()
        {
            // The finalizer passes false, so DisposeCore skips TerminateInstance and only the base
            // cleanup runs.
            this.Dispose(false);
        }
        #endregion


        #region Dispose
        // DISPOSE METHOD: 인스턴스의 자원을 해제한다
        protected override void DisposeCore(bool disposing)
        {
            // TerminateInstance runs only on an explicit Dispose, never from the finalizer, where
            // other managed objects may already be finalized.
            if (disposing) { this.TerminateInstance(); }
            // The base cleanup runs after this class's own termination, so the base part is
            // released last.
            base.DisposeCore(disposing);
        }
        #endregion


        #region Initialize/Terminate

        // INITIALIZE METHOD: 인스턴스를 초기화한다
        private void InitializeInstance()
        {
        }
        // TERMINATE METHOD: 인스턴스를 종결한다
        private void TerminateInstance()
        {
        }
        #endregion
    }
}
