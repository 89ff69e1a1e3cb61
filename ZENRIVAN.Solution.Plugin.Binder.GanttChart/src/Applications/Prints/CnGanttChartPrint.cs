using FrameworkUtil = ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Drawings;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    // GANTT CHART PRINT CLASS: 간트차트 PRINT을 구현한 CnGanttChartPrint 클래스
    public class CnGanttChartPrint : AgPrint
    {
        #region Constructor/Destructor

        // CREATE METHOD: 생성자
        public CnGanttChartPrint()
        {
            this.InitializeInstance();
        }
        // DESTROY METHOD: 소멸자
        ~CnGanttChartPrint()
        {
            this.Dispose(false);
        }
        #endregion


        #region Dispose
        // DISPOSE METHOD: 인스턴스의 자원을 해제한다
        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { this.TerminateInstance(); }
            base.DisposeCore(disposing);
        }
        #endregion


        #region Property

        // PROPERTY: CAN PAGE SETTING
        public override bool CanPageSetting
        {
            // Page setup, print setup, preview and printing are all always enabled for the Gantt
            // chart.
            get { return true; }
        }
        // PROPERTY: CAN PRINT SETTING
        public override bool CanPrintSetting
        {
            get { return true; }
        }
        // PROPERTY: CAN PREVIEW
        public override bool CanPreview
        {
            get { return true; }
        }
        // PROPERTY: CAN PRINT
        public override bool CanPrint
        {
            get { return true; }
        }
        #endregion


        #region Override AgPrint

        // CREATE-PAGE-SETTING-FORM METHOD: 문서 인쇄 페이지 설정 양식을 생성한다
        protected override IgPrintBaseForm CreatePageSettingForm(IgPrintRequest printRequest)
        {
            return new CnGanttChartPageSettingForm(printRequest);
        }
        // CREATE-PRINT-SETTING-FORM METHOD: 문서 인쇄 설정 양식을 생성한다
        protected override IgPrintBaseForm CreatePrintSettingForm(IgPrintRequest printRequest)
        {
            return new CnGanttChartPrintSettingForm(printRequest);
        }
        // CREATE-PREVIEW-FORM METHOD: 문서 미리보기 양식을 생성한다
        protected override IgPrintBaseForm CreatePreviewForm(IgPrintRequest printRequest)
        {
            // Preview uses the shared preview form, while the page and print settings use
            // Gantt-specific forms.
            return new CgPreviewForm(printRequest);
        }
        // CREATE-PRINT-DRAWER METHOD: 문서 인쇄 도화지을 생성한다
        protected override IgPrintDrawer CreatePrintDrawer(IgPrintRequest printRequest)
        {
            // The drawer builds the printed page; a progress bar reads the panel's IsPrint flag to
            // switch to thin lines.
            return new CnGanttChartPrintDrawer(printRequest);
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
