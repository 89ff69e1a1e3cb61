using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;


namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// 프린트 요청 그리기 관리자를 정의한다.
    /// </summary>
    public abstract class AgPrintDrawer : AgDisposable, IgPrintDrawer
    {
        #region 멤버 변수를 선언한다.

        private IgPrintRequest _printRequest;
        private bool _isPreview;

        #endregion


        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="printRequest">프린트 요청을 제공할 IgPrintRequest를 제공한다.</param>
        protected AgPrintDrawer(IgPrintRequest printRequest)
        {
            // The constructor hooks the print document's four events at once, so the request must
            // already carry a live PrintDocument here or the first property access throws.
            this.InitializeInstance(printRequest);
        }

        /// <summary>
        /// AgPrintDrawer 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~AgPrintDrawer()
        {
            /* 관리되지 않는 자원이 있을 경우 사용하며
               수정 하지 않는다. 정리 코드는 다음 Dispose(bool)에
               작성하도록 한다. */
            base.Dispose(false);
        }

        /// <summary>
        /// 자원을 정리한다.
        /// </summary>
        /// <param name="disposing">
        /// 관리되는 자원을 정리하는 작업을 포함할 경우 true로 지정한다.
        /// 관리되지 않는 자원을 정리하는 작업만 포함할 경우 false로 지정한다.
        /// </param>
        protected override void DisposeCore(bool disposing)
        {
            // Handlers are detached only on explicit disposal; a finalizer run leaves them
            // attached, since it is not safe to touch other managed objects then.
            if (disposing)
            {
                // 관리되는 상태 인스턴스를 해제한다.
                this.TerminateInstance();
            }

            // 관리되지 않는 상태 인스턴스를 해제하고
            // caller의 Dispose()가 실행되도록 한다.

            base.DisposeCore(disposing);
        }

        #endregion


        #region 프로퍼티

        /// <summary>
        /// 프린트 요청이 유효한지 여부를 얻는다.
        /// </summary>
        protected bool IsValidPrintRequest
        {
            get
            {
                // Valid only when request, executant, document and arguments are all present and
                // the print type implements IgPrint.
                return this.IsValidPrintRequestInternal(_printRequest);
            }
        }

        /// <summary>
        /// 프린트 요청을 얻는다.
        /// </summary>
        protected IgPrintRequest PrintRequest
        {
            get
            {
                return _printRequest;
            }
        }

        /// <summary>
        /// 소유 폼을 얻는다.
        /// </summary>
        protected Form OwnerForm
        {
            get
            {
                // Each read walks the executant's parents again, so the result follows the
                // control's current placement.
                Form form = CgControlUtil.GetOwnerForm
                    (this.PrintRequest.Executant);
                return form;
            }
        }

        /// <summary>
        /// 현재의 페이지 셋팅을 얻는다.
        /// </summary>
        protected PageSettings PageSettings
        {
            get
            {
                PageSettings ps = this.PrintDocument.DefaultPageSettings;
                return ps;
            }
        }

        /// <summary>
        /// 현재의 프린터 셋팅을 얻는다.
        /// </summary>
        protected PrinterSettings PrinterSettings
        {
            get
            {
                PrinterSettings pt = this.PrintDocument.PrinterSettings;
                return pt;
            }
        }

        /// <summary>
        /// 현재의 프린트 문서를 얻는다.
        /// </summary>
        protected PrintDocument PrintDocument
        {
            get
            {
                PrintDocument document = this.PrintRequest.PrintDocument;
                return document;
            }
        }

        /// <summary>
        /// 현재의 프린트 인수를 얻는다.
        /// </summary>
        protected IgPrintArgs PrintArgs
        {
            get
            {
                IgPrintArgs args = this.PrintRequest.PrintArgs;
                return args;
            }
        }

        /// <summary>
        /// 프린트 미리보기 여부를 나타내는 값을 설정하거나
        /// 얻는다.
        /// </summary>
        protected bool IsPreview
        {
            get
            {
                return _isPreview;
            }
            set
            {
                _isPreview = value;
            }
        }

        /// <summary>
        /// 프린트 여백을 밀리미터(mm) 단위로 얻는다.
        /// </summary>
        protected IgMargins MarginsByMillimeter
        {
            get
            {
                return this.PrintArgs.Margins;
            }
        }

        /// <summary>
        /// 프린터 여백을 픽셀(pixel) 단위로 얻는다.
        /// </summary>
        protected IgMargins MarginsByPixel
        {
            get
            {
                // Margins are stored in millimetres and converted on every read, so a change to
                // the arguments shows up on the next page without a cache.
                float x = this.PrintArgs.Margins.Left;
                float y = this.PrintArgs.Margins.Top;
                float r = this.PrintArgs.Margins.Right;
                float b = this.PrintArgs.Margins.Bottom;

                int rx = this.PageSettings.PrinterResolution.X;
                int ry = this.PageSettings.PrinterResolution.Y;
                const EgLengthUnit origin = EgLengthUnit.Milimeter;

                // In landscape the page axes swap, so horizontal margins use the vertical
                // resolution and vertical margins the horizontal one.
                if (this.PageSettings.Landscape == true)
                {
                    x = (float)CgUnitUtil.ToPixel(origin, x, ry);
                    y = (float)CgUnitUtil.ToPixel(origin, y, rx);
                    r = (float)CgUnitUtil.ToPixel(origin, r, ry);
                    b = (float)CgUnitUtil.ToPixel(origin, b, rx);
                }
                else
                {
                    x = (float)CgUnitUtil.ToPixel(origin, x, rx);
                    y = (float)CgUnitUtil.ToPixel(origin, y, ry);
                    r = (float)CgUnitUtil.ToPixel(origin, r, rx);
                    b = (float)CgUnitUtil.ToPixel(origin, b, ry);
                }

                IgMargins margins = new CgMargins(x, y, r, b);
                return margins;
            }
        }

        /// <summary>
        /// 인쇄할 수 있는 영역을 밀리미터(mm) 단위로 얻는다.
        /// </summary>
        protected Rectangle PrintableAreaByMillimeter
        {
            get
            {
                RectangleF area = this.PageSettings.PrintableArea;
                // Mono reports no printable area; the whole paper (portrait, as PrintableArea) stands for it.
                if (area.IsEmpty)
                {
                    area = new RectangleF(0, 0, this.PageSettings.PaperSize.Width, this.PageSettings.PaperSize.Height);
                }
                float x = area.X, y = area.Y, w = area.Width, h = area.Height;

                // Only the preview draws relative to the physical page corner; the printer's own
                // origin already sits at the printable area, so the offset is dropped to avoid
                // counting the hard margin twice.
                if (this.IsPreview == false)
                {
                    x = 0;
                    y = 0;
                }

                // PrintableArea is in hundredths of an inch.
                EgLengthUnit origin = EgLengthUnit.Inch001;
                float tx;

                // PrintableArea is reported for portrait, so width and height are swapped in
                // landscape; tx keeps the old width while w is overwritten.
                if (this.PageSettings.Landscape == true)
                {
                    tx = w;
                    x = (float)CgUnitUtil.ToMillimeter(origin, x);
                    y = (float)CgUnitUtil.ToMillimeter(origin, y);
                    w = (float)CgUnitUtil.ToMillimeter(origin, h);
                    h = (float)CgUnitUtil.ToMillimeter(origin, tx);
                }
                else
                {
                    x = (float)CgUnitUtil.ToMillimeter(origin, x);
                    y = (float)CgUnitUtil.ToMillimeter(origin, y);
                    w = (float)CgUnitUtil.ToMillimeter(origin, w);
                    h = (float)CgUnitUtil.ToMillimeter(origin, h);
                }

                // User margins are added on top of the printer's hard margins rather than merged,
                // as the argument class states.
                x += this.MarginsByMillimeter.Left;
                y += this.MarginsByMillimeter.Top;
                w -= (this.MarginsByMillimeter.Left +
                    this.MarginsByMillimeter.Right);
                h -= (this.MarginsByMillimeter.Top +
                    this.MarginsByMillimeter.Bottom);

                // The origin rounds up and the size rounds down so the integer rectangle never
                // reaches outside the fractional one; for example x 10.3 and w 180.7 give 11 and
                // 180.
                int nx = (int)CgNumericUtil.ToRoundUp(x, 0);
                int ny = (int)CgNumericUtil.ToRoundUp(y, 0);
                int nw = (int)CgNumericUtil.ToRoundDown(w, 0);
                int nh = (int)CgNumericUtil.ToRoundDown(h, 0);

                Rectangle rect = new Rectangle(nx, ny, nw, nh);
                return rect;
            }
        }

        /// <summary>
        /// 인쇄할 수 있는 영역을 픽셀(pixel) 단위로 얻는다.
        /// </summary>
        protected Rectangle PrintableAreaByPixel
        {
            get
            {
                RectangleF area = this.PageSettings.PrintableArea;
                float x = area.X, y = area.Y, w = area.Width, h = area.Height;

                // Same preview-only offset rule as the millimetre version; the two getters must
                // stay in step.
                if (this.IsPreview == false)
                {
                    x = 0;
                    y = 0;
                }

                int rx = this.PageSettings.PrinterResolution.X;
                int ry = this.PageSettings.PrinterResolution.Y;
                // PrintableArea is in hundredths of an inch.
                EgLengthUnit origin = EgLengthUnit.Inch001;
                float tx;

                // Landscape swaps axes here too, and each axis is scaled by the resolution of the
                // direction it ends up in.
                if (this.PageSettings.Landscape == true)
                {
                    tx = w;
                    x = (float)CgUnitUtil.ToPixel(origin, x, ry);
                    y = (float)CgUnitUtil.ToPixel(origin, y, rx);
                    w = (float)CgUnitUtil.ToPixel(origin, h, ry);
                    h = (float)CgUnitUtil.ToPixel(origin, tx, rx);
                }
                else
                {
                    x = (float)CgUnitUtil.ToPixel(origin, x, rx);
                    y = (float)CgUnitUtil.ToPixel(origin, y, ry);
                    w = (float)CgUnitUtil.ToPixel(origin, w, rx);
                    h = (float)CgUnitUtil.ToPixel(origin, h, ry);
                }

                // MarginsByPixel rebuilds a new object on each read, so these four lines compute
                // it four times.
                x += this.MarginsByPixel.Left;
                y += this.MarginsByPixel.Top;
                w -= (this.MarginsByPixel.Left +
                    this.MarginsByPixel.Right);
                h -= (this.MarginsByPixel.Top +
                    this.MarginsByPixel.Bottom);

                int nx = (int)CgNumericUtil.ToRoundUp(x, 0);
                int ny = (int)CgNumericUtil.ToRoundUp(y, 0);
                int nw = (int)CgNumericUtil.ToRoundDown(w, 0);
                int nh = (int)CgNumericUtil.ToRoundDown(h, 0);

                Rectangle rect = new Rectangle(nx, ny, nw, nh);
                return rect;

            }
        }

        #endregion


        #region 메서드

        private void OnBeginPrintInternal(object sender, PrintEventArgs e)
        {
            // Preview state is taken from the print action at the start of every job, so the
            // printable-area getters give the right origin for that job.
            this.IsPreview = (e.PrintAction == PrintAction.PrintToPreview);
            this.OnBeginPrint(e);
        }

        private void OnQueryPageSettingsInternal(object sender, QueryPageSettingsEventArgs e)
        {
            this.OnQueryPageSettings(e);
        }

        private void OnPrintPageInternal(object sender, PrintPageEventArgs e)
        {
            this.OnPrintPage(e);
        }

        private void OnEndPrintInternal(object sender, PrintEventArgs e)
        {
            this.OnEndPrint(e);
        }

        /// <summary>
        /// 프린트 시작 시 호출된다.
        /// 
        /// 문서의 PageSettings 또는 PrinterSettings을 참조하여 출력에 필요한
        /// 초기화 작업 등에 사용될 정보(리소스 등)를 미리 획득할 수 있다.
        /// 예를 들어, 출력하고자 하는 문서의 전체 페이지 수, 폰트, 그림 등
        /// 출력 시 필요 정보를 미리 획득할 수 있으며,
        /// AgPrintArgs를 전달하여 다음 단계(QueryPage,PrintPage)에
        /// 출력 부분에서 사용될 수 있도록 한다.
        /// 
        /// 본 가상 함수를 override하는 경우 부모 함수를 반드시 호출하여 한다.
        /// </summary>
        /// <param name="e">PrintEventArgs</param>
        protected virtual void OnBeginPrint(PrintEventArgs e)
        {
        }

        /// <summary>
        /// PrintPage 이벤트가 발생하기 전 호출된다.
        /// 
        /// 문서의 세부 페이지 설정을 진행할 수 있다.
        /// 예를 들어, 1페이지와 2페이지에 서로 다른 용지 크기나
        /// 가로/세로 향(Orientation)을 지정할 수 있다.
        /// 
        /// 따라서 사전에 문서의 세부 페이지에 대한 세부 값 설정이
        /// 필요할 경우 이 함수에서 문서의 페이지 별 설정값을
        /// 수정할 수 있다.  
        /// 단, 수정하지 않는 항목은 이 함수가 호출되기 전 지정된 값을 그대로
        /// 사용한다.
        /// 
        /// 본 가상 함수를 override하는 경우 부모 함수를 반드시 호출하여 한다.
        /// </summary>
        /// <param name="e">QueryPageSettingsEventArgs</param>
        protected virtual void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
        }

        /// <summary>
        /// 문서에 포함된 페이지 별로 스풀에 데이터를 출력하기 위해
        /// 반복적으로 발생한다.
        /// 
        /// 인쇄하고자 하는 내용을 문서(주변환경,화면에 표시되는 미리보기 포함)에
        /// 출력한다.
        /// 
        /// 안전한 페이지 출력 영역(경계선)으로 부터의 좌표를 파악하는 방법은
        /// PageSettings의 Margins가 아닌 PrintableAreaByMillimeter
        /// 또는 PrintableAreaByPixel을 사용해야 한다.
        /// 
        /// 본 가상 함수를 override하는 경우 부모 함수를 반드시 호출하여 한다.
        /// </summary>
        /// <param name="e">PrintPageEventArgs</param>
        protected virtual void OnPrintPage(PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// 모든 페이지의 출력이 완료되거나 출력 중단 시 호출된다.
        /// 
        /// 프린트 시작 시 획득한 리소스를 해제하는 등의 마무리 작업을 한다.
        /// 
        /// 본 가상 함수를 override하는 경우 부모 함수를 반드시 호출하여 한다.
        /// </summary>
        /// <param name="e">PrintEventArgs</param>
        protected virtual void OnEndPrint(PrintEventArgs e)
        {
        }

        /// <summary>
        /// 프린트를 시작한다.
        /// </summary>
        public virtual void Print()
        {
            // Print runs the document's event sequence synchronously: begin, then per page query
            // and print, then end.
            this.PrintDocument.Print();
        }

        /// <summary>
        /// 지정된 프린트 요청을 이용하여
        /// 인스턴스를 초기화 한다.
        /// </summary>
        /// <param name="printRequest">
        /// IgPrintRequest를 제공한다.
        /// </param>
        private void InitializeInstance(IgPrintRequest printRequest)
        {
            _printRequest = printRequest;
            _isPreview = false;

            // Handlers are attached once per instance; a second drawer on the same document would
            // receive the same events too.
            this.AddPrintDocumentHandler();
        }

        /// <summary>
        /// 인스턴스를 해제 한다.
        /// </summary>
        private void TerminateInstance()
        {
            // Handlers are removed before the request is cleared, because removal reads the
            // document through the request.
            this.RemovePrintDocumentHandler();

            _isPreview = false;
            _printRequest = null;
        }

        /// <summary>
        /// 지정한 인스턴스가 유효한 프린트 요청 설정인지 여부에
        /// 따라 true 또는 false를 반환한다.
        /// </summary>
        /// <param name="printRequest">
        /// 프린트 요청을 제공할 IgPrintRequest를 제공한다.
        /// </param>
        private bool IsValidPrintRequestInternal(IgPrintRequest printRequest)
        {
            // Any one missing part makes the request invalid; the document must also be alive, not
            // merely non-null.
            if (CgInstanceUtil.IsNull(printRequest) == false &&
                CgInstanceUtil.IsNull(printRequest.Executant) == false &&
                CgTypeUtil.HasType<IgPrint>(printRequest.PrintType) == true &&
                CgInstanceUtil.IsAlived(printRequest.PrintDocument)
                    == true &&
                CgInstanceUtil.IsNull(printRequest.PrintArgs) == false)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 프린트 문서의 핸들러를 추가 한다.
        /// </summary>
        private void AddPrintDocumentHandler()
        {
            this.PrintDocument.BeginPrint +=
                new PrintEventHandler(this.OnBeginPrintInternal);
            this.PrintDocument.QueryPageSettings +=
                new QueryPageSettingsEventHandler(
                    this.OnQueryPageSettingsInternal);
            this.PrintDocument.PrintPage +=
                new PrintPageEventHandler(this.OnPrintPageInternal);
            this.PrintDocument.EndPrint +=
                new PrintEventHandler(this.OnEndPrintInternal);
        }

        /// <summary>
        /// 프린트 문서의 핸들러를 제거 한다.
        /// </summary>
        private void RemovePrintDocumentHandler()
        {
            this.PrintDocument.BeginPrint -=
                new PrintEventHandler(this.OnBeginPrintInternal);
            this.PrintDocument.QueryPageSettings -=
                new QueryPageSettingsEventHandler(
                    this.OnQueryPageSettingsInternal);
            this.PrintDocument.PrintPage -=
                new PrintPageEventHandler(this.OnPrintPageInternal);
            this.PrintDocument.EndPrint -=
                new PrintEventHandler(this.OnEndPrintInternal);
        }

        #endregion
    }
}
