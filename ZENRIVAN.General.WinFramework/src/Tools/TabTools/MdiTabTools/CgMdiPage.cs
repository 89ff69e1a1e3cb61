/*
 * Draws one tab of an MDI tab strip as a polygon with 3-unit chamfered top corners, and hit-tests
 * against the same outline. CalculateWidth sizes the tab from its title, with bold text and a
 * wider margin when the tab is active. DrawShape paints the background, a top accent strip when
 * active, the border and the centered title, in that order so later layers sit on top. Measuring
 * and drawing both set TitleFont.Style from IsActived, so the width and the drawn text use the
 * same weight.
 */
using System;
using System.Drawing;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools.MdiTabTools
{
	/// <summary>
    /// <para>CgMdiPage은 MdiTab의 Page를 표현하는 클래스입니다.</para>
    /// <para>CgMdiPage 클래스는 AgPage 클래스를 상속합니다.</para>
	/// <para>CgMdiPage은 CgMdiPagePanel 화면에서 관리합니다.</para>
	/// </summary>
	public class CgMdiPage : AgPage
	{
        /// <summary>
        /// Total horizontal padding added to the title width, split evenly by the centered text: an
        /// active tab gets 7 units on each side, an inactive one 5.
        /// </summary>
        private const float _MARGINE_INACTIVE_WIDTH = 10.0f;
        private const float _MARGINE_ACTIVE_WIDTH = 14.0f;

        private readonly Color _COLOR_INACTIVE_FILL = Color.FromArgb(246, 245, 237);
        private readonly Color _COLOR_ACTIVE_FILL = Color.FromArgb(214, 225, 243);
        private readonly Color _COLOR_ACTIVE_TOP_FILL = Color.FromArgb(167, 188, 207);
        private readonly Color _COLOR_INACTIVE_BORDER = Color.FromArgb(172, 168, 153);
        private readonly Color _COLOR_ACTIVE_BORDER = Color.FromArgb(127, 157, 185);
        private readonly Color _COLOR_TEXT = Color.Black;

        #region 생성자, 소멸자
		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="target"></param>
        public CgMdiPage(IgTabable target) : base(target)
        {
			this.InitializeInstance();
        }
        /// <summary>
        /// Copy constructor used by Clone; the color fields are re-created by their initializers,
        /// so CloneInstance has nothing extra to copy.
        /// </summary>
        protected CgMdiPage(CgMdiPage source) : base(source)
        {
            this.CloneInstance(source);
        }
		/// <summary>
		/// 소멸자
		/// </summary>
		~CgMdiPage()
		{
			this.Dispose(false);
		}
		protected override void DisposeCore(bool disposing)
		{
			if(disposing)
			{
				this.TerminateInstance();
			}

			base.DisposeCore(disposing);
		}
        #endregion

        #region Method - override
        public override void CalculateWidth(Graphics graphics)
        {
            String title = this.Target.TabText;

            // Style is set before measuring because bold text is wider; DrawText sets it the same
            // way, so the width matches the drawn text.
            this.TitleFont.Style = this.IsActived ? FontStyle.Bold : FontStyle.Regular;

            SizeF titleSize = (SizeF)this.TitleFont.MeasureString(graphics, title);

            // 전체 문자열 크기에 여백 넓이(Space Size)를 더한다.
            float width = titleSize.Width;
            // Example: an active title measuring 60 units gives a width of 60 + 14 = 74; an
            // inactive title measuring 52 gives 62.
            width = width + (this.IsActived ? _MARGINE_ACTIVE_WIDTH : _MARGINE_INACTIVE_WIDTH);

            this.Width = width;
        }
        public override bool ContainsPointInShape(PointF point)
        {
            Boolean result = false;

            using(System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath())
            {
                graphicsPath.Reset();
                graphicsPath.StartFigure();
                // Uses the same seven points that DrawShape paints, so clicks in the cut-off top
                // corners fall outside the tab.
                graphicsPath.AddPolygon(this.GetPagePoints());
                graphicsPath.CloseFigure();

                result = graphicsPath.IsVisible(point);
            }

            return result;
        }
        public override Object Clone()
        {
            return new CgMdiPage(this);
        }
        protected override void DrawShape(Graphics graphics)
        {
            Graphics targetGraphics = graphics;
            // The smoothing mode stays set on the caller's Graphics after this method returns.
            targetGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            PointF[] pagePoints = this.GetPagePoints();

            this.DrawBackground(targetGraphics, pagePoints);

            if(this.IsActived == true)
            {
                // The accent strip is painted after the background but before the border, so the
                // border line stays visible over it.
                this.DrawTop(targetGraphics, this.GetTopPoints());
            }

            this.DrawBorder(targetGraphics, pagePoints);
            this.DrawText(targetGraphics);
        }
        #endregion

        #region Method - private
		private void InitializeInstance()
		{
		}
        private void CloneInstance(CgMdiPage source)
        {
        }
		private void TerminateInstance()
		{
        }

        #region GetPoints
        private PointF[] GetPagePoints()
        {
            PointF[] pagePoints = new PointF[7];
            // The outline runs from bottom-left up the left side, across the top with corners cut
            // 3 units each way, down the right side and back; the last point repeats the first.
            pagePoints[0] = new PointF(this.Left, this.Bottom);
            pagePoints[1] = new PointF(this.Left, (this.Top + 3.0f));
            pagePoints[2] = new PointF((this.Left + 3.0f), this.Top);
            pagePoints[3] = new PointF((this.Right - 3.0f), this.Top);
            pagePoints[4] = new PointF(this.Right, (this.Top + 3.0f));
            pagePoints[5] = new PointF(this.Right, this.Bottom);
            pagePoints[6] = new PointF(this.Left, this.Bottom);

            return pagePoints;
        }
        private PointF[] GetTopPoints()
        {
            PointF[] topPoints = new PointF[4];
            // These are the top four points of the page outline; filled as a closed polygon, they
            // give a strip 3 units high across the top of the tab.
            topPoints[0] = new PointF(this.Left, (this.Top + 3.0f));
            topPoints[1] = new PointF((this.Left + 3.0f), this.Top);
            topPoints[2] = new PointF((this.Right - 3.0f), this.Top);
            topPoints[3] = new PointF(this.Right, (this.Top + 3.0f));

            return topPoints;
        }
        #endregion

        #region Draw
        private void DrawBackground(Graphics graphics, PointF[] points)
        {
            Graphics targetGraphics = graphics;
            PointF[] targetPoints = points;

            Color color = this.IsActived ? this._COLOR_ACTIVE_FILL : this._COLOR_INACTIVE_FILL;

            using(Brush brush = new SolidBrush(color))
            {
                targetGraphics.FillPolygon(brush, targetPoints);
            }
        }
        private void DrawTop(Graphics graphics, PointF[] points)
        {
            Graphics targetGraphics = graphics;
            PointF[] targetPoints = points;

            using(Brush brush = new SolidBrush(this._COLOR_ACTIVE_TOP_FILL))
            {
                targetGraphics.FillPolygon(brush, targetPoints);
            }
        }
        private void DrawBorder(Graphics graphics, PointF[] points)
        {
            Graphics targetGraphics = graphics;
            PointF[] targetPoints = points;

            Color color = this.IsActived ? this._COLOR_ACTIVE_BORDER : this._COLOR_INACTIVE_BORDER;

            using(Pen pen = new Pen(color))
            {
                targetGraphics.DrawPolygon(pen, targetPoints);
            }
        }
        private void DrawText(Graphics graphics)
        {
            Graphics targetGraphics = graphics;

            this.TitleFont.Style = (this.IsActived == true) ? FontStyle.Bold : FontStyle.Regular;

            // The Font made from TitleFont is disposed after drawing by the using block.
            using(Font font = this.TitleFont.CreateFont())
            {
                using(Brush brush = new SolidBrush(this._COLOR_TEXT))
                {
                    using(StringFormat format = new StringFormat())
                    {
                        // No wrapping or trimming, so the title stays on one line and fitting it
                        // relies on the width from CalculateWidth.
                        format.FormatFlags = StringFormatFlags.NoWrap;
                        format.Trimming = StringTrimming.None;
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Far;

                        // The layout box is the whole tab, so Far line alignment puts the title on
                        // the bottom edge and Center splits the margin between both sides.
                        RectangleF rectangle = new RectangleF(this.Left, this.Top, this.Width, this.Height);

                        targetGraphics.DrawString(this.Target.TabText, font, brush, rectangle, format);
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
