using System.Drawing;


namespace ZENRIVAN.General.WinFramework.Tools.TabTools.MdiTabTools
{
    /// <summary>
    /// 탭 도구에서 사용하는
    /// 오른쪽으로 가는 왼쪽 모양의 화살표 모양의 네비게이터를
    /// 정의한다. 왼쪽 네비게이터와 같이 그리고, 삼각형과 방향만 반대이다.
    /// </summary>
    public class CgMdiRightNavigator
        : CgMdiLeftNavigator
    {
        #region 생성자와 소멸자를 정의한다.

        /// <summary>
        /// CgMdiRightNavigator 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="center">네비게이터의 중심점</param>
        public CgMdiRightNavigator(PointF center)
            : base(center)
        {
        }

        /// <summary>
        /// CgMdiRightNavigator 클래스의 새 인스턴스를 초기화한다.
        /// </summary>
        /// <param name="source">복사본을 제공할 CgMdiRightNavigator를 제공한다.</param>
        protected CgMdiRightNavigator(CgMdiRightNavigator source)
            : base(source)
        {
        }

        #endregion


        #region 메소드

        public override object Clone()
        {
            return new CgMdiRightNavigator(this);
        }

        protected override void RegistNavigatorDirection()
        {
            // Fixes this navigator's direction as right for the base class.
            this.SetNavigatorDirection(EgNavigatorDirection.Right);
        }

        protected override PointF[] GetTriangle()
        {
            const float
                delta_x = CgMdiLeftNavigator._TRIANGE_WIDTH / 2f,
                delta_y = CgMdiLeftNavigator._TRIANGE_HEIGHT / 2f;
            PointF[] points = new PointF[]
            {
                new PointF(Center.X + delta_x, Center.Y),
                new PointF(Center.X - delta_x, Center.Y - delta_y),
                new PointF(Center.X - delta_x, Center.Y + delta_y)
            };
            return points;
        }

        #endregion
    }
}
