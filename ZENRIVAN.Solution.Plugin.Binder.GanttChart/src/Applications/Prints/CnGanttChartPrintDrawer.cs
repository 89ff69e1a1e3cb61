/*
 * Prints the Gantt chart page by page, in millimetre units. OnBeginPrint sets up the page counters
 * and names the print job. Each OnPrintPage call draws the chart and trial text into the body area
 * and the page number into a 5 mm footer strip, then moves the counters on. The three page
 * counters in PrintArgs are the shared state. The date counter is the inner loop and the task
 * counter the outer loop, while the total counter decides whether another page follows.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.WinFramework.Drawings.Fonts;
using ZENRIVAN.General.WinFramework.Applications.Licenses;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Licenses;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints {
    // ===================================================
    // - Enumerations
    // ===================================================

    // ===================================================
    // - Structures
    // ===================================================

    // ===================================================
    // - Interfaces
    // ===================================================

    // ===================================================
    // - Attributes
    // ===================================================

    // ===================================================
    // - Classes
    // ===================================================

    public class CnGanttChartPrintDrawer : AgPrintDrawer {

        // ===================================================
        // - Constants
        // ===================================================

        /// <summary>
        /// フッター部の印刷可能高(ミリ単位)
        /// </summary>
        private const int _PRINTABLE_HEIGHT_FOOTER = 5;

        // ------------------------------
        // - 印刷全般
        // ------------------------------
        #region 印刷全般

        public CnGanttChartPrintDrawer(IgPrintRequest printRequest) : base(printRequest) {
            // インスタンスの初期化
            this.InitializeInstance();
        }

        /// <summary>
        /// A finalizer run skips TerminateInstance and only calls the base cleanup.
        /// </summary>
        ~CnGanttChartPrintDrawer() {
            // Disposeメソッドを呼ぶ
            Dispose(false);
        }

        /// <summary>
        /// TerminateInstance runs only on an explicit Dispose. The base cleanup always runs.
        /// </summary>
        protected override void DisposeCore(bool disposing) {
            if (disposing == true) {
                // インスタンスの終了(明示的なDispose呼出し時)
                this.TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion

        // ===================================================
        // - Properties
        // ===================================================

        // ------------------------------
        // - 印刷全般
        // ------------------------------
        #region 印刷全般

        private InGanttChartPrintArgs PrintArgs {
            // Narrows the base print arguments to the Gantt chart arguments that hold the chart
            // and the three page counters.
            get { return (InGanttChartPrintArgs) base.PrintArgs; }
        }
        #endregion

        // ------------------------------
        // - 印字可能領域
        // ------------------------------
        #region 印字可能領域

        /// <summary>
        /// 本体部印刷可能領域(ミリ単位)
        /// </summary>
        private Rectangle PrintableBodyAreaByMillimeter {
            get {
                // Rectangle is a value type, so this adjusts a copy and leaves the base printable
                // area unchanged.
                Rectangle printableBodyAreaByMillimeter = base.PrintableAreaByMillimeter;

                // The footer height is taken off the bottom. For example, a 190 mm high printable
                // area leaves 185 mm for the body.
                printableBodyAreaByMillimeter.Height -= _PRINTABLE_HEIGHT_FOOTER;
                return printableBodyAreaByMillimeter;
            }
        }

        /// <summary>
        /// フッター部印刷可能領域(ミリ単位)
        /// </summary>
        private Rectangle PrintableFooterAreaByMillimeter {
            get {
                Rectangle printableFooterAreaByMillimeter = base.PrintableAreaByMillimeter;

                // The strip's top is set to the old bottom minus the footer height. For example, Y
                // 10 and height 190 give a bottom of 200, so the footer covers 195 to 200 and
                // meets the body exactly.
                printableFooterAreaByMillimeter.Y = printableFooterAreaByMillimeter.Bottom - _PRINTABLE_HEIGHT_FOOTER;
                printableFooterAreaByMillimeter.Height = _PRINTABLE_HEIGHT_FOOTER;
                return printableFooterAreaByMillimeter;
            }
        }
        #endregion

        // ===================================================
        // - Methods
        // ===================================================

        // ------------------------------
        // - 印刷全般
        // ------------------------------
        #region 印刷全般

        /// <summary>
        /// ドキュメント印刷開始直前に発生するイベントのイベントハンドラ
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e) {
            // 総ページ情報を設定
            PrintArgs.SetupPageInfo();

            // 工程表印刷中にファイル保存されると変更される可能性があるので、
            // ファイルの読込み中に、ファイルパスからファイル名を抜粋してドキュメント名に設定。
            string path = PrintArgs.GanttChart.Document.Path;

            // The document path is reduced with CgFileUtil.GetBaseName, and the result becomes the
            // print job's document name.
            path = CgFileUtil.GetBaseName(path);
            base.PrintDocument.DocumentName = path;
        }

        /// <summary>
        /// 次に印刷されるページの情報を問い合わせる際に発生するイベントのイベントハンドラ
        /// </summary>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e) {

        }

        /// <summary>
        /// ページ印刷時に発生するイベントのイベントハンドラ
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e) {
            // Setting the unit to millimetres lets the millimetre rectangles above be used
            // directly as drawing coordinates.
            Graphics graphics = e.Graphics;

            // 印刷するページの描画単位
            graphics.PageUnit = GraphicsUnit.Millimeter;

            // 印刷するページのスムージングモード
            graphics.SmoothingMode = SmoothingMode.HighSpeed;

            // ページ・ヘッダを印刷
            this.PrintPageHeader(e.Graphics);
            // ページ・本体を印刷
            this.PrintPageBody(e.Graphics);
            // ページ・フッタを印刷
            this.PrintPageFooter(e.Graphics);

            // The counters are read after drawing, so the footer shows the page just printed. For
            // example, with 2 date pages and 3 task pages, the date counter runs through its pages
            // before it returns to the first and the task counter steps on, for 6 pages in total.
            InGanttChartPageInfo totalPageInfo = PrintArgs.TotalPageInfo;
            InGanttChartPageInfo datePageInfo = PrintArgs.DatePageInfo;
            InGanttChartPageInfo taskPageInfo = PrintArgs.TaskPageInfo;

            // 印刷中ページ番号が最終ページか判定。
            if (totalPageInfo.CurrentPageNo < totalPageInfo.LastPageNo) {
                // 次ページを印刷するか判定。

                // 基準日付単位は、全て印刷されたか判定。
                if (datePageInfo.CurrentPageNo >= datePageInfo.LastPageNo) {
                    // 基準日付単位を初ページ(0ページ)に移動。
                    datePageInfo.MoveFirst();
                    // 工程単位を次ページに移動。
                    taskPageInfo.MoveNext();

                } else {
                    // 基準日付単位を次ページに移動。
                    datePageInfo.MoveNext();
                }
                // OnPrintPageイベントプロシージャへの再回帰。印刷するページ情報を解析。
                e.HasMorePages = true;

                // 印刷中ページ番号を更新。次ページ情報を解析。
                totalPageInfo.MoveNext();
            }
        }

        /// <summary>
        /// Nothing needs to happen when the print job ends.
        /// </summary>
        protected override void OnEndPrint(PrintEventArgs e) {

        }

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        private void InitializeInstance() {

        }

        /// <summary>
        /// インスタンスの終了(InitializeInstance()内で初期化したものを終了する)
        /// </summary>
        private void TerminateInstance() {

        }

        /// <summary>
        /// ページ・ヘッダ印刷
        /// </summary>
        private void PrintPageHeader(Graphics graphics) {
            // 現状、印刷ヒントでヘッダはProtectedだが、
            // 印刷ヒントはヘッダを印刷しちゃいかんし、今のところ不要だから放置。
        }

        /// <summary>
        /// ページ・本体印刷
        /// </summary>
        private void PrintPageBody(Graphics graphics) {
            // ガントチャート表
            PrintArgs.GanttChart.DrawByPrinter(graphics, this.PrintableBodyAreaByMillimeter, PrintArgs);

            // トライアル版の文言表示
            IgLicenseManager licenseManager = CgLicenseManager.Global;
            // The global license manager's provider is cast to the type that can draw the trial
            // notice.
            IcLicenseProvider licenseProvider = (IcLicenseProvider) licenseManager.Provider;

            // The trial notice is drawn after the chart and over the same body area, so it appears
            // on top of it.
            licenseProvider.DrawTrialText(graphics, this.PrintableBodyAreaByMillimeter);
        }

        /// <summary>
        /// ページ・フッタ印刷
        /// </summary>
        private void PrintPageFooter(Graphics graphics) {
            // 線フォント
            IgFont font = new CgFont();

            // The footer font is 9 points. Its unit is points even though the page unit is
            // millimetres.
            font.Size = 9;
            font.Unit = GraphicsUnit.Point;

            // The font, brush and format are created for each page and disposed by the using
            // blocks once the footer string is drawn.
            using (Font printFont = font.CreateFont()) {
                // 線ブラシ
                using (Brush printBrush = new SolidBrush(Color.Black)) {
                    // 文字列配置
                    ContentAlignment contentAlignment = ContentAlignment.MiddleCenter;

                    using (StringFormat printFormat = CgFontUtil.CreateStringFormat(contentAlignment)) {
                        // 文字列書式
                        printFormat.FormatFlags = StringFormatFlags.NoWrap;

                        // 文字列・トリミン
                        printFormat.Trimming = StringTrimming.None;

                        // ページ番号 / ページ数
                        graphics.DrawString(PageText, printFont, printBrush, this.PrintableFooterAreaByMillimeter, printFormat);
                    }
                }
            }
        }

        /// <summary>
        /// ページ番号 / ページ数の文字列を取得
        /// </summary>
        private string PageText {
            // Both numbers are printed as stored, with no offset. For example, a current page of 2
            // and a last page of 5 print as "2 / 5".
            get {
                int currPageNo = PrintArgs.TotalPageInfo.CurrentPageNo;
                int lastPageNo = PrintArgs.TotalPageInfo.LastPageNo;

                string text = string.Format("{0} / {1}", currPageNo, lastPageNo);

                return text;
            }
        }
        #endregion
    }
}
