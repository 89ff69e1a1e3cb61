/*
 * Draws a progress rectangle inside a plan's cell area, sized by a completion rate from 0 to 100.
 * CalculatePoints places it from a draw area, and Resize on the single handle turns a dragged x
 * position back into a rate, using the same draw area. DrawShape fills and outlines the rectangle.
 * When IsDrawRate is set and the rate lies strictly between 0 and 100, it also writes the number
 * next to the bar's right edge, with the font and position taken from the owner plan's NormalArea.
 * The owner plan is not serialized and is passed in at construction or clone time.
 */
using System;
using System.Drawing;
using Common = ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using ZENRIVAN.General.WinFramework.Drawings.Shapes.Rectangles;
using ZENRIVAN.General.WinFramework.Drawings.Fonts;
using Utility = ZENRIVAN.General.WinFramework.Drawings.Fonts;
using FrameworkUtil = ZENRIVAN.General.ComFramework.Utils;
using Configuration = ZENRIVAN.Solution.Common.Framework.Configurations;
using Framework = ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.UIs.Gantts.BarGrids.BarShapes
{
    // PROGRESS CLASS: 간트차트 PROGRESS를 구현한 CnProgress 클래스
    [Serializable]
    public class CnProgress : AgRectangle, InProgress
    {
        //CONSTANT VARIABLE: 상수
        private const float _DEFAULT_WIDTH_LINE_D = 1.0f;
        /// <summary>
        /// This is the thinner line width used when the owner bar body panel is printing; the
        /// screen uses the 1.0 width.
        /// </summary>
        private const float _DEFAULT_WIDTH_LINE_P = 0.1f;


        #region Attribute

        // ATTRIBUTE: 속성
        [NonSerialized]
        private InPlan _ownerPlan;

        /// <summary>
        /// Holds the area from the last CalculatePoints call, which Resize needs to turn a width
        /// into a percentage.
        /// </summary>
        private RectangleF _drawArea;
        private int _rate;
        private Color _rateColor;
        private IgFont _rateFont;

        private bool _isDrawRate;
        #endregion


        #region Constructor/Destructor

        // CREATE METHOD: 생성자
        public CnProgress(InPlan ownerPlan)
        {
            this.InitializeInstance(ownerPlan);
        }
        // CLONE METHOD: 복사 생성자
        protected CnProgress(CnProgress source, InPlan ownerPlan)
            : base(source)
        {
            this.CloneInstance(source, ownerPlan);
        }
        // DESTROY METHOD: 소멸자
        ~CnProgress()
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

        // PROPERTY: DRAW AREA
        public RectangleF DrawArea
        {
            get { return _drawArea; }
            protected set { _drawArea = value; }
        }
        // PROPERTY: RATE
        public int Rate
        {
            get { return _rate; }
            set
            {
                int rate = value;
                // The rate is clamped into 0 to 100, so 150 is stored as 100 and -5 as 0.
                rate = (rate < 0) ? 0 : rate;
                rate = (rate > 100) ? 100 : rate;

                if (rate != _rate) { _rate = rate; }
            }
        }
        // PROPERTY: IS DRAW RATE
        public bool IsDrawRate
        {
            get { return _isDrawRate; }
            set
            {
                bool drawRate = value;
                if (drawRate != _isDrawRate) { _isDrawRate = drawRate; };
            }
        }
        // PROPERTY: RATE COLOR
        public Color RateColor
        {
            get { return _rateColor; }
            set
            {
                Color rateColor = value;
                if (rateColor != _rateColor) { _rateColor = rateColor; }
            }
        }
        // PROPERTY: MIN HANDLE NO
        public override int MinHandleNo { get { return 0; } }
        // PROPERTY: MAX HANDLE NO
        public override int MaxHandleNo { get { return 0; } }
        // PROPERTY: CAN DRAW
        protected override bool CanDraw { get { return (this.Rate > 0); } }

        // 편의
        // PROPERTY: OWNER PLAN
        private InPlan OwnerPlan { get { return _ownerPlan; } }
        // PROPERTY: IS VALID OWNER PLAN
        private bool IsValidOwnerPlan { get { return Framework.CgInstanceUtil.IsAlived(_ownerPlan); } }
        // PROPERTY: IS PRINT
        private bool IsPrint { get { return this.OwnerPlan.OwnerBar.OwnerBarBodyPanel.IsPrint; } }
        // PROPERTY: RATE FONT
        private IgFont RateFont { get { return _rateFont; } }
        #endregion


        #region IMPLEMENT: InProgress
        // CLONE METHOD: 복제본 생성을 지원한다
        public InProgress Clone(InPlan ownerPlan) { return new CnProgress(this, ownerPlan); }
        #endregion


        #region Override Method

        // CALCULATE POINTS METHOD: 포인트 목록을 계산하다
        public void CalculatePoints(RectangleF drawArea)
        {
            // DRAW AREA
            this.DrawArea = drawArea;

            // INFO
            float unit = drawArea.Height / 10f;

            // The bar starts at the area's left edge, covers the middle six tenths of its height,
            // and spans rate percent of its width. For example, area (0,0,200,20) at rate 40 gives
            // top 4, height 12 and width 80.
            this.Left = drawArea.X;
            this.Top = drawArea.Y + (unit * 2);
            this.Width = (drawArea.Width / 100f) * this.Rate;
            this.Height = (unit * 6);
        }
        // IMPLEMENT: System.ICloneable
        // CLONE METHOD: 복제본 생성을 지원한다
        public override object Clone()
        {
            const string _AREA = "Clone()";

            // The parameterless clone is refused because a progress needs an owner plan; copies go
            // through Clone(InPlan).
            throw Framework.CgDebugUtil.ThrowUnsupported(this, _AREA);
        }
        // RESIZE METHOD: 간트차트 광역셀 객체의 꼭지점 크기를 조절하다
        public override void Resize(int handleNo, PointF point)
        {
            const string _AREA = "Resize()";

            switch (handleNo)
            {
                #region Resize
                // Handle 0 is the right edge. For example, with Left 0, DrawArea.Width 200 and
                // point.X 87.5, Width becomes 87.5, operand becomes 43.75 and Rate becomes 43.
                case 0:
                    {
                        // SET WIDTH
                        this.Width = point.X - this.Left;
                        // CALCULATE RATE
                        float operand = (this.Width / this.DrawArea.Width) * 100;
                        // The Rate setter clamps the result, so a drag past the area's right edge
                        // gives 100 and one left of Left gives 0. Width keeps the raw drag value
                        // until the next CalculatePoints call.
                        this.Rate = (int)FrameworkUtil.CgNumericUtil.ToRoundDown(operand, 0);
                    }
                    break;
                #endregion

                // MinHandleNo and MaxHandleNo are both 0, so any other handle number is only
                // logged and nothing changes.
                default:
                    {
                        Framework.CgDebugUtil.WriteUnhandledCase(this, _AREA, handleNo);
                        break;
                    }
            }
        }
        // DRAW METHOD: 도형 내부를 그린다
        protected override void DrawShape(Graphics graphics)
        {
            // PEN
            this.LineWidth = (this.IsPrint) ? _DEFAULT_WIDTH_LINE_P : _DEFAULT_WIDTH_LINE_D;
            // LineWidth is set just before the pen is created so that the pen picks up the print
            // or screen width. The pen and brush are created and disposed on each draw.
            using (Pen pen = new Pen(this.LineColor, this.LineWidth))
            {
                // BRUSH
                using (Brush brush = new SolidBrush(this.FillColor))
                {
                    // FILL AND DRAW RECTANGLE
                    float left = this.Rectangle.X;
                    float top = this.Rectangle.Y;
                    float width = this.Rectangle.Width;
                    float height = this.Rectangle.Height;

                    graphics.FillRectangle(brush, this.Rectangle);
                    // The outline is drawn after the fill so that it stays visible on top of it.
                    graphics.DrawRectangle(pen, left, top, width, height);
                }
            }

            // DRAW RATE
            // RATE IS OVER 0, LOWER 100
            if (this.IsDrawRate && (0 < this.Rate && this.Rate < 100))
            {
                // BRUSH
                using (Brush brush = new SolidBrush(this.RateColor))
                {
                    ContentAlignment alignment = ContentAlignment.MiddleLeft;
                    using (StringFormat format = Utility.CgFontUtil.CreateStringFormat(alignment))
                    {
                        // With NoWrap and no trimming, the number stays on one line and is never
                        // cut short with an ellipsis.
                        format.FormatFlags = StringFormatFlags.NoWrap;
                        format.Trimming = StringTrimming.None;

                        // FONT
                        RectangleF area = this.OwnerPlan.NormalArea;
                        float operand1 = area.Height;
                        float operand2 = area.Width;

                        // The font size is 80% of the smaller side of the plan area; a 300 by 20
                        // area gives 16. A zero or negative result falls back to 1.
                        float size = ((operand1 > operand2) ? operand2 : operand1) * 0.8f;
                        this.RateFont.Size = (size > 0.0f) ? size : 1.0f;
                        // The font unit follows the Graphics page unit, so sizes in area units
                        // still match when printing. Display, which a font cannot take, is taken
                        // as Pixel.
                        this.RateFont.Unit = graphics.PageUnit == GraphicsUnit.Display ? GraphicsUnit.Pixel : graphics.PageUnit;

                        // RateFont is a shared description whose size changes on every draw, so a
                        // fresh Font is built from it and disposed each time.
                        using (Font font = RateFont.CreateFont())
                        {
                            string rate = Convert.ToString(this.Rate);

                            // POINT
                            RectangleF rateArea = this.GetRateArea(graphics, rate);

                            // DRAW RATE
                            graphics.DrawString(rate, font, brush, rateArea, format);
                        }
                    }
                }
            }
        }
        // GET HANDLE RECTANGLE METHOD: 도형의 꼭지점 핸들 사각형을 반환한다
        protected override RectangleF GetHandleRectangle(int handleNo)
        {
            // float.MinValue is left in every field for an unhandled handle number, and the
            // rectangle is still returned with those values.
            float left = float.MinValue;
            float top = float.MinValue;
            float width = float.MinValue;
            float height = float.MinValue;

            const string _AREA = "GetHandleRectangle()";
            switch (handleNo)
            {
                case 0:
                    // Handle 0 is a strip of handle width along the bar's right edge at full bar
                    // height, the grip that Resize case 0 acts on.
                    left = this.Rectangle.Right - this.HandleSize.Width;
                    top = this.Rectangle.Y;
                    width = this.HandleSize.Width;
                    height = this.Rectangle.Height;
                    break;

                default:
                    Framework.CgDebugUtil.WriteUnhandledCase(this, _AREA, handleNo);
                    break;
            }

            return new RectangleF(left, top, width, height);
        }
        // GET HANDLE CENTER POINT METHOD: 도형의 꼭지점 핸들 중심점을 반환한다
        protected override PointF GetHandleCenterPoint(int handleNo)
        {
            const string _AREA = "GetHandleCenterPoint()";
            // Handle center points are not supported, and this call always throws.
            throw Framework.CgDebugUtil.ThrowUnsupported(this, _AREA);
        }
        #endregion


        #region Initialize/Terminate

        // INITIALIZE METHOD: 인스턴스를 초기화한다
        private void InitializeInstance(InPlan ownerPlan)
        {
            // Line, fill and rate colors come from the configuration's new-plan color section when
            // the progress is created; clones copy them from the source instead.
            Configuration.GanttCharts.IcNewPlanColorSection sectionProgress = Configuration.CcConfigurationUtil.GanttChart.NewPlanColorSection;
            this.LineColor = sectionProgress.ProgressLineColor;
            this.FillColor = sectionProgress.ProgressFillColor;

            _ownerPlan = ownerPlan;

            _drawArea = RectangleF.Empty;
            _rate = 0;
            _rateColor = sectionProgress.ProgressRateColor;
            // The rate font starts as a copy of the default control font at size 10 pixels;
            // DrawShape overwrites the size and unit before each use.
            _rateFont = new CgFont(System.Windows.Forms.Control.DefaultFont);
            _rateFont.Size = 10f;
            _rateFont.Unit = GraphicsUnit.Pixel;
        }
        // CLONE INSTANCE METHOD: 인스턴스를 복제한다
        private void CloneInstance(CnProgress source, InPlan ownerPlan)
        {
            // The clone is tied to the given owner plan rather than the source's plan.
            _ownerPlan = ownerPlan;

            _drawArea = source._drawArea;
            _rate = source._rate;
            _rateColor = source._rateColor;
            // The font is cloned so that the copy's per-draw size changes do not alter the
            // source's font.
            _rateFont = (IgFont)((ICloneable)source._rateFont).Clone();
        }
        // TERMINATE METHOD: 인스턴스를 종결한다
        private void TerminateInstance()
        {
            // Termination only drops references and resets values; the font object is not disposed
            // here.
            _rateFont = null;
            _rateColor = Color.Empty;
            _rate = 0;
            _drawArea = RectangleF.Empty;

            _ownerPlan = null;
        }
        #endregion


        #region Method

        // GET RATE AREA METHOD: 간트차트 광역셀 PROGRESS에 대한 진행률 영역을 반환한다
        private RectangleF GetRateArea(Graphics graphics, string rate)
        {
            InPlan plan = this.OwnerPlan;

            // AREA
            RectangleF area = plan.NormalArea;

            // ORIGIN POINT
            RectangleF rateArea = this.Rectangle;
            // The number starts at the bar's right edge. Its top sits one tenth of the area height
            // below the area top when printing and 0.15 of it on screen, and its height is the
            // full area height.
            float left = rateArea.Right;
            float top = area.Top + (area.Height * ((this.IsPrint) ? _DEFAULT_WIDTH_LINE_P : ((_DEFAULT_WIDTH_LINE_P + 0.05f))));

            // MEASURE
            float width = this.RateFont.MeasureStringF(graphics, rate).Width;
            float height = area.Height;

            // DEFECT POINT
            if ((left + width) > area.Right)
                left -= ((left + width) - area.Right);
            // Text that would pass the area's right edge is shifted left so that it ends there.
            // With area 0 to 100, a bar ending at 90 and text 25 wide, left becomes 75. If the
            // shift goes past the area's left edge, as with text 120 wide, the whole area width is
            // used from the left edge instead.
            if (left < area.Left)
            {
                left = area.Left;
                width = area.Width;
            }

            rateArea.X = left;
            rateArea.Y = top;
            rateArea.Width = width;
            rateArea.Height = height;

            return rateArea;
        }
        #endregion
    }
}
