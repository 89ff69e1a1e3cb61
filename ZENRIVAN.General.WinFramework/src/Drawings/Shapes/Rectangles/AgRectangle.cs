/*
 * Base for shapes described by one axis-aligned RectangleF: it supplies edge properties, moving,
 * resizing through eight handles, hit testing, drawing and normalisation. Handles are numbered 0
 * to 7 clockwise from the top-left corner, corners on even numbers and edge midpoints on odd ones,
 * and Resize, GetHandleCenterPoint, MinHandleNo and MaxHandleNo share that numbering. Resize may
 * leave a negative width or height when a handle is dragged past the opposite edge; Normalize
 * swaps the corners back. CanDraw and hit testing read the stored rectangle as it is, so with a
 * negative size CanDraw is false and no point is contained.
 */
using System;
using System.Drawing;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Rectangles
{
    /// <summary>
    /// 矩形図形クラス
    /// </summary>
    [Serializable()]
    public abstract class AgRectangle
        : AgShape
        , IgRectangle
    {
        //====================================================================================================
        // メンバ変数
        //====================================================================================================

        //'''<summary>矩形座標</summary>
        private RectangleF _rectangle;


        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        protected AgRectangle()
        {
            // Starts with RectangleF.Empty, whose zero size makes CanDraw false until bounds are
            // set.
            InitializeInstance();
        }

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        /// <param name="source">複製元</param>
        protected AgRectangle(AgRectangle source)
            : base(source)
        {
            CloneInstance(source);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgRectangle()
        {
            Dispose(false);
        }


        //====================================================================================================
        // プロパティ
        //====================================================================================================

        /// <summary>座標の左X座標</summary>
        public float Left
        {
            get
            {
                return _rectangle.Left;
            }

            set
            {
                float v = value;
                // Changes X only and keeps Width, so setting Left shifts the whole rectangle
                // horizontally and Right moves with it; it does not stretch the left edge.
                if (v != _rectangle.X) {
                    _rectangle.X = v;
                }
            }
        }

        /// <summary>座標の上Y座標</summary>
        public float Top
        {
            get
            {
                return _rectangle.Top;
            }

            set
            {
                float v = value;
                // Works the same way vertically: Bottom follows Top.
                if (v != _rectangle.Y) {
                    _rectangle.Y = v;
                }
            }
        }

        /// <summary>座標の右X座標</summary>
        public float Right
        {
            get
            {
                // Read-only, computed as X + Width; to move the right edge change Width, or use
                // Resize with handle 2, 3 or 4.
                return _rectangle.Right;
            }
        }

        /// <summary>座標の下Y座標</summary>
        public float Bottom
        {
            get
            {
                return _rectangle.Bottom;
            }
        }

        /// <summary>座標の幅</summary>
        public float Width
        {
            get
            {
                return _rectangle.Width;
            }

            set
            {
                float v = value;
                // Changing Width moves Right and keeps Left; a negative value is stored as given.
                if (v != _rectangle.Width) {
                    _rectangle.Width = v;
                }
            }
        }

        /// <summary>座標の高さ</summary>
        public float Height
        {
            get
            {
                return _rectangle.Height;
            }

            set
            {
                float v = value;
                if (v != _rectangle.Height) {
                    _rectangle.Height = v;
                }
            }
        }

        /// <summary>矩形の左上座標軸ハンドル管理番号</summary>
        public override int MinHandleNo
        {
            // Lowest handle number, the top-left corner; with MaxHandleNo 7 this spans the eight
            // handles that Resize and GetHandleCenterPoint accept.
            get { return 0; }
        }

        /// <summary>矩形の左下座標軸ハンドル管理番号</summary>
        public override int MaxHandleNo
        {
            get { return 7; }
        }

        /// <summary>描画可能か判定します</summary>
        protected override bool CanDraw
        {
            // RectangleF.IsEmpty is true when Width or Height is zero or less, so a flat or
            // inverted rectangle cannot draw, even at a non-zero position.
            get { return (!_rectangle.IsEmpty); }
        }

        /// <summary>矩形座標</summary>
        protected RectangleF Rectangle
        {
            // Returns a copy of the struct, so changing the result does not change the shape.
            get { return _rectangle; }
        }


        //====================================================================================================
        // メソッド
        //====================================================================================================

        //----------------------------------------------------------------------------------------------------
        // public 

        /// <summary>
        /// 座標を正規化します
        /// </summary>
        public void Normalize()
        {
            // Rewrites the rectangle so Width and Height are no longer negative, covering the same
            // area.
            _rectangle = GetNormalizedRectangle(_rectangle);
        }

        /// <summary>
        /// 座標を基準点に対して移動します
        /// </summary>
        /// <param name="deltaX">X方向移動量</param>
        /// <param name="deltaY">Y方向移動量</param>
        public override void Move(float deltaX, float deltaY)
        {
            // Shifts the position only; the size stays the same.
            _rectangle.X += deltaX;
            _rectangle.Y += deltaY;
        }

        /// <summary>
        /// 座標をサイズ変更します
        /// </summary>
        /// <param name="handleNo">操作対象となったハンドル管理番号</param>
        /// <param name="point">ハンドル管理番号の座標</param>
        public override void Resize(int handleNo, PointF point)
        {
            // Works on the two opposite corners instead of position and size, so each handle
            // replaces only the coordinates it controls while the opposite edges stay fixed.
            float x1 = _rectangle.X;
            float y1 = _rectangle.Y;
            float x2 = _rectangle.Right;
            float y2 = _rectangle.Bottom;

            // Numbers outside 0 to 7 match no case, so the corners are written back unchanged.
            switch (handleNo) {
            case 0:         //左上
                x1 = point.X;
                y1 = point.Y;
                break;

            // Edge handles change a single coordinate; the other component of point is ignored.
            case 1:         //上
                y1 = point.Y;
                break;

            case 2:         //右上
                x2 = point.X;
                y1 = point.Y;
                break;

            case 3:         //右
                x2 = point.X;
                break;

            case 4:         //右下
                x2 = point.X;
                y2 = point.Y;
                break;

            case 5:         //下
                y2 = point.Y;
                break;

            case 6:         //左下
                x1 = point.X;
                y2 = point.Y;
                break;

            case 7:         //左
                x1 = point.X;
                break;
            }

            //サイズ変更を反映する
            _rectangle.X = x1;                  //左
            _rectangle.Y = y1;                  //上
            // Example: rectangle (10, 10, 100, 50) with handle 3 moved to x = 5 gives x2 = 5, so
            // Width = 5 - 10 = -5; the rectangle keeps that negative width until Normalize turns
            // it into X 5, Width 5.
            _rectangle.Width = x2 - x1;         //幅
            _rectangle.Height = y2 - y1;        //高さ
        }

        /// <summary>
        /// 図形の範囲内に指定されたポイントが存在しているか検証します
        /// </summary>
        /// <param name="point">ポイント</param>
        /// <returns>図形の範囲内に指定されたポイントが存在していればTrueを返却します</returns>
        public override bool ContainsPointInShape(PointF point)
        {
            // RectangleF.Contains includes the left and top edges but not the right and bottom
            // ones, and with a negative width or height no point is contained.
            return (_rectangle.Contains(point));
        }

        /// <summary>
        /// 図形を描画します
        /// </summary>
        /// <param name="graphics">グラフィックス</param>
        protected override void DrawShape(Graphics graphics)
        {
            using (Pen pen = new Pen(LineColor, LineWidth)) {
                using (Brush brush = new SolidBrush(FillColor)) {
                    //矩形を描画する
                    float x = _rectangle.X;
                    float y = _rectangle.Y;
                    float width = _rectangle.Width;
                    float height = _rectangle.Height;

                    // Filling before outlining keeps the border visible on top of the fill; nested
                    // using blocks dispose pen and brush afterwards.
                    graphics.FillRectangle(brush, x, y, width, height);
                    graphics.DrawRectangle(pen, x, y, width, height);
                }
            }
        }

        /// <summary>
        /// 座標軸ハンドルポイントを取得します
        /// </summary>
        /// <param name="handleNo">座標軸ハンドル管理番号</param>
        /// <returns>座標軸ハンドルポイント</returns>
        protected override PointF GetHandleCenterPoint(int handleNo)
        {
            // Midpoints for the edge handles; for (10, 10, 100, 50) the centre is (60, 35).
            float centerX = _rectangle.X + _rectangle.Width / 2f;
            float centerY = _rectangle.Y + _rectangle.Height / 2f;

            // Numbers outside 0 to 7 leave these as float.MinValue, so the method returns
            // (float.MinValue, float.MinValue) rather than throwing.
            float x = float.MinValue;        //初期化
            float y = float.MinValue;

            switch (handleNo) {
            case 0:         //左上
                x = _rectangle.X;
                y = _rectangle.Y;
                break;

            case 1:         //上
                x = centerX;
                y = _rectangle.Y;
                break;

            case 2:         //右上
                x = _rectangle.Right;
                y = _rectangle.Y;
                break;

            case 3:         //右
                x = _rectangle.Right;
                y = centerY;
                break;

            case 4:         //右下
                x = _rectangle.Right;
                y = _rectangle.Bottom;
                break;

            case 5:         //下
                x = centerX;
                y = _rectangle.Bottom;
                break;

            case 6:         //左下
                x = _rectangle.X;
                y = _rectangle.Bottom;
                break;

            case 7:         //左
                x = _rectangle.X;
                y = centerY;
                break;
            }

            return (new PointF(x, y));
        }

        //----------------------------------------------------------------------------------------------------
        // protected & internal

        /// <summary>
        /// インスタンスの消滅処理を行います
        /// </summary>
        /// <param name="disposing">アンマネージ開放フラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            //アンマネージ開放が可能か判定
            if (disposing) {
                //インスタンスを終了する
                TerminateInstance();
            }

            //基底インスタンスを破棄する
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// 矩形座標の正規化
        /// </summary>
        /// <param name="rectangle">矩形座標</param>
        /// <returns>矩形座標の正規化</returns>
        protected RectangleF GetNormalizedRectangle(RectangleF rectangle)
        {
            float x1 = rectangle.X;
            float y1 = rectangle.Y;
            // Converts position and size into two corners; a negative width puts x2 left of x1,
            // which the overload below corrects.
            float x2 = x1 + rectangle.Width;
            float y2 = y1 + rectangle.Height;

            return (GetNormalizedRectangle(x1, y1, x2, y2));
        }

        /// <summary>
        /// 矩形座標の正規化
        /// </summary>
        /// <param name="x1">矩形座標1点目のX座標</param>
        /// <param name="y1">矩形座標1点目のY座標</param>
        /// <param name="x2">矩形座標2点目のX座標</param>
        /// <param name="y2">矩形座標2点目のY座標</param>
        /// <returns>矩形座標の正規化</returns>
        protected RectangleF GetNormalizedRectangle(float x1, float y1, float x2, float y2)
        {
            //始終点が逆になるケースを想定する
            if (x2 < x1) {
                // Example: X 110 with Width -100 gives x1 110 and x2 10; after the swap x1 is 10
                // and x2 is 110, so the result is X 10, Width 100.
                float tempX = x2;
                x2 = x1;
                x1 = tempX;
            }

            // The Y pair is swapped independently, so a rectangle inverted on only one axis is
            // corrected on that axis alone.
            if (y2 < y1) {
                float tempY = y2;
                y2 = y1;
                y1 = tempY;
            }

            //矩形図形の左上座標と右下座標を使用し、矩形座標を生成する
            return (new RectangleF(x1, y1, x2 - x1, y2 - y1));
        }

        /// <summary>
        /// インスタンスの初期化処理をシーケンスで行います
        /// </summary>
        private void InitializeInstance()
        {
            _rectangle = RectangleF.Empty;
        }

        /// <summary>
        /// インスタンスを複製します
        /// </summary>
        /// <param name="source">複製元</param>
        private void CloneInstance(AgRectangle source)
        {
            // RectangleF is a struct, so this copies the bounds; later changes to either shape do
            // not affect the other.
            _rectangle = source._rectangle;
        }

        /// <summary>
        /// インスタンスの終了処理をシーケンスで行います
        /// </summary>
        private void TerminateInstance()
        {
            // Resets to an empty rectangle when disposing, so CanDraw is false afterwards.
            _rectangle = RectangleF.Empty;
        }
    }
}
