using System.Drawing;
using System.Drawing.Drawing2D;
using ZENRIVAN.General.ComFramework.Utils;


namespace ZENRIVAN.General.WinFramework.Tools.TabTools.MdiTabTools
{
    /// <summary>
    /// 탭 도구에서 사용하는
    /// 왼쪽으로 가는 오른쪽 모양의 화살표 모양의 네비게이터를
    /// 정의한다.
    /// </summary>
    public class CgMdiLeftNavigator
        : AgNavigator
    {
        #region 멤버 변수를 선언한다.

        /// <summary>
        /// The hit box and hover box are 14 by 14 centred on Center, so for a centre of (20, 10) it
        /// spans 13 to 27 by 3 to 17.
        /// </summary>
        private const float _RECTANGLE_WIDTH = 14f;
        private const float _RECTANGE_HEIGHT = 14f;
        /// <summary>
        /// The arrow is 6 wide and 8 tall, kept inside the 14 square box.
        /// </summary>
        protected const float _TRIANGE_WIDTH = 6f;
        protected const float _TRIANGE_HEIGHT = 8f;

        /// <summary>
        /// Colours are per instance but fixed; hover fill and border are used only while enabled.
        /// </summary>
        private readonly Color _COLOR_HOVER_FILL =
            Color.FromArgb(193, 210, 238);
        private readonly Color _COLOR_HOVER_BORDER =
            Color.FromArgb(49, 106, 197);
        private readonly Color _COLOR_ENABLE_TRIANGLE_FILL =
            Color.Black;
        private readonly Color _COLOR_DISABLE_TRIANGLE_FILL =
            Color.LightGray;

        #endregion


        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// CgMdiLeftNavigator 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="center">
        /// 중심점을 제공할 PointF을 제공한다.
        /// </param>
        public CgMdiLeftNavigator(PointF center)
            : base(center)
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// 지정한 인스턴스의 복사본을 이용하여
        /// CgMdiLeftNavigator 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="source">
        /// 복사본을 제공할 CgMdiLeftNavigator를 제공한다.
        /// </param>
        protected CgMdiLeftNavigator(CgMdiLeftNavigator source)
            : base(source)
        {
            this.CloneInstance(source);
        }

        /// <summary>
        /// CgMdiLeftNavigator 클래스의 인스턴스를 해제할 때
        /// 자원 회수를 수행하는 작업을 정의한다.
        /// </summary>
        ~CgMdiLeftNavigator()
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
            // Managed state is released only on explicit disposal, never from the finalizer.
            if (disposing == true)
            {
                // 관리되는 상태 인스턴스를 해제한다.
                this.TerminateInstance();
            }

            // 관리되지 않는 상태 인스턴스를 해제하고
            // caller의 Dispose()가 실행되도록 한다.

            base.DisposeCore(disposing);
        }

        #endregion


        #region 메소드


        /// <summary>
        /// 지정한 점이 형상 안에 있는지 여부에 따라 true 또는 false를
        /// 반환한다.
        /// </summary>
        /// <param name="point">
        /// 특정 점을 제공할 PointF를 제공한다.
        /// </param>
        public override bool ContainsPointInShape(PointF point)
        {
            bool isVisible = false;
            RectangleF rect = this.GetRectangle();

            // The hit test uses the whole square, not just the triangle, so clicks near the arrow
            // still count.
            using (GraphicsPath path = new GraphicsPath())
            {
                path.Reset();
                path.StartFigure();
                path.AddRectangle(rect);
                path.CloseFigure();

                isVisible = path.IsVisible(point);
            }

            return isVisible;
        }

        /// <summary>
        /// 인스턴스의 복사본을 생성한다.
        /// </summary>
        public override object Clone()
        {
            return new CgMdiLeftNavigator(this);
        }

        /// <summary>
        /// 지정된 그래픽을 이용해서 인스턴스의 모양을 그린다.
        /// </summary>
        /// <param name="graphics">
        /// 탭의 모양을 그리는 데 사용되는 Graphics을 제공한다.
        /// </param>
        protected override void DrawShape(Graphics graphics)
        {
            Graphics g = graphics;

            // Anti-aliasing is left set on the caller's Graphics after drawing.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            // The hover background appears only when enabled; a disabled navigator shows just a
            // grey arrow.
            if (this.Enabled == true && this.IsHover == true)
            {
                RectangleF rect = this.GetRectangle();
                using (Brush brush = new SolidBrush(this._COLOR_HOVER_FILL))
                {
                    g.FillRectangle(brush, rect);
                }

                using (Pen pen = new Pen(this._COLOR_HOVER_BORDER))
                {
                    float left = rect.Left;
                    float top = rect.Top;
                    float right = rect.Right;
                    float bottom = rect.Bottom;

                    // Only the right and bottom edges get a border line.
                    g.DrawLine(pen, right, top, right, bottom);
                    g.DrawLine(pen, left, bottom, right, bottom);
                }
            }

            using (Brush brush = new SolidBrush(
                this.Enabled == true ?
                    this._COLOR_ENABLE_TRIANGLE_FILL :
                    this._COLOR_DISABLE_TRIANGLE_FILL))
            {
                PointF[] points = this.GetTriangle();
                g.FillPolygon(brush, points);
            }

        }

        /// <summary>
        /// 네비게이터의 방향을 등록한다.
        /// </summary>
        protected override void RegistNavigatorDirection()
        {
            // Fixes this navigator's direction as left for the base class.
            this.SetNavigatorDirection(EgNavigatorDirection.Left);
        }

        /// <summary>
        /// 인스턴스를 초기화 한다.
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// 지정된 인스턴스를 복제한다.
        /// </summary>
        /// <param name="source">
        /// 원본을 제공하는 CgMdiLeftNavigator를 제공한다.
        /// </param>
        private void CloneInstance(CgMdiLeftNavigator source)
        {
        }

        /// <summary>
        /// 인스턴스를 해제 한다.
        /// </summary>
        private void TerminateInstance()
        {
        }

        /// <summary>
        /// 네비게이터의 전체 사각형 정보를 얻는다.
        /// </summary>
        private RectangleF GetRectangle()
        {
            float delta_x = CgMdiLeftNavigator._RECTANGLE_WIDTH / 2f;
            float delta_y = CgMdiLeftNavigator._RECTANGE_HEIGHT / 2f;

            float x = this.Center.X - delta_x;
            float y = this.Center.Y - delta_y;
            float w = CgMdiLeftNavigator._RECTANGLE_WIDTH;
            float h = CgMdiLeftNavigator._RECTANGE_HEIGHT;

            return new RectangleF(x, y, w, h);
        }

        /// <summary>
        /// 네비게이터의 삼각형 향 정보를 얻는다.
        /// </summary>
        protected virtual PointF[] GetTriangle()
        {
            const float
                delta_x = CgMdiLeftNavigator._TRIANGE_WIDTH / 2f,
                delta_y = CgMdiLeftNavigator._TRIANGE_HEIGHT / 2f;
            PointF[] points = new PointF[]
            {
                new PointF(Center.X - delta_x, Center.Y),
                new PointF(Center.X + delta_x, Center.Y - delta_y),
                new PointF(Center.X + delta_x, Center.Y + delta_y)
            };
            return points;


        }

        #endregion
    }
}
