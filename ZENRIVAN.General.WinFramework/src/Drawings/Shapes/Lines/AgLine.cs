/*
 * Serializable line shape made of a start point and an end point, with two handles: 0 for the
 * start and 1 for the end. Resize and GetHandleCenterPoint map handle numbers to those points,
 * Move shifts both, and DrawShape draws one segment with the shape's line color and width. Both
 * points begin as PointF.Empty, are copied by the clone constructor, and are reset to empty on an
 * explicit dispose.
 */
using System;
using System.Drawing;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Lines
{
    /// <summary>線</summary>
    [Serializable]
    public abstract class AgLine : AgShape, IgLine
    {
        #region VARIABLE

        /// <summary>
        /// PointF is a value type, so these fields are copied on clone and changed in place by
        /// Move.
        /// </summary>
        private PointF _start;
        private PointF _end;

        #endregion


        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// 線を生成します。
        /// </summary>
        protected AgLine()
        { InitializeInstance(); }

        /// <summary>
        /// 線を生成します(クローン用構築処理)。
        /// </summary>
        /// <param name="source">原本</param>
        protected AgLine(AgLine source) : base(source)
        { CloneInstance(source); }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~AgLine()
        { base.Dispose(false); }


        /// <summary>
        /// コアオブジェクトの解放処理
        /// </summary>
        /// <param name="disposing">解放情報</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion


        #region PROPERTY

        /// <summary>始点</summary>
        public PointF Start
        {
            get{ return _start; }
            set
            {
                var start = value;
                if (start != _start)
                {
                    _start = start;
                }
            }
        }


        /// <summary>終点</summary>
        public PointF End
        {
            get { return _end; }
            set
            {
                var end = value;
                if (end != _end)
                {
                    _end = end;
                }
            }
        }


        /// <summary>形状ハンドル番号区間の最小値</summary>
        public override int MinHandleNo
        { get { return 0; } }


        /// <summary>形状ハンドル番号区間の最大値</summary>
        public override int MaxHandleNo
        { get { return 1; } }

        /// <summary>
        /// PointF.IsEmpty is true only at (0,0), so CanDraw is false when either end sits at the
        /// origin. For example, (0,0)-(10,5) gives false, while (1,0)-(10,5) gives true.
        /// </summary>
        protected override bool CanDraw
        { get { return (_start.IsEmpty == false) && (_end.IsEmpty == false); } }

        #endregion


        #region METHOD

        /// <summary>
        /// 移動処理
        /// </summary>
        /// <param name="deltaX">差分x</param>
        /// <param name="deltaY">差分y</param>
        public override void Move(float deltaX, float deltaY)
        {
            // The fields are updated in place, so moving by (5,-2) turns (1,1)-(4,4) into
            // (6,-1)-(9,2). A line moved so that an end lands on the origin no longer passes
            // CanDraw.
            _start.X += deltaX;
            _start.Y += deltaY;
            _end.X += deltaX;
            _end.Y += deltaY;
        }


        /// <summary>
        /// 自己リサイズ処理
        /// </summary>
        /// <param name="handleNo">形状ハンドル番号</param>
        /// <param name="point">座標</param>
        public override void Resize(int handleNo, PointF point)
        {
            // Only handles 0 and 1 exist, matching MinHandleNo and MaxHandleNo; any other number
            // leaves the line unchanged.
            switch (handleNo)
            {
                case 0:// 始点
                    _start = point;
                    break;

                case 1:// 終点
                    _end = point;
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// 形状を描画します。
        /// </summary>
        /// <param name="graphics">グラフィック</param>
        protected override void DrawShape(Graphics graphics)
        {
            // A new pen is created for each draw and disposed by the using block.
            using (Pen gp = new Pen(this.LineColor, this.LineWidth))
            {
                graphics.DrawLine(gp, this.Start, this.End);
            }
        }


        /// <summary>
        /// 形状ハンドルの中心点を取得します。
        /// </summary>
        /// <param name="handleNo">形状ハンドル番号</param>
        /// <returns>中心点</returns>
        protected override PointF GetHandleCenterPoint(int handleNo)
        {
            // An unknown handle number returns PointF.Empty, the same value an unset point has.
            var point = PointF.Empty;

            switch (handleNo)
            {
                case 0:// 始点
                    point = this._start;
                    break;

                case 1:// 終点
                    point = this._end;
                    break;

                default:
                    break;
            }
            return point;
        }


        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            _start = PointF.Empty;
            _end   = PointF.Empty;
        }


        /// <summary>
        /// インスタンスを複写します(クローン処理)。
        /// </summary>
        /// <param name="source">原本</param>
        private void CloneInstance(AgLine source)
        {
            // This runs after base(source) and reads the source's private fields directly.
            _start = source._start;
            _end   = source._end;
        }


        /// <summary>
        /// インスタンスを解放処理します。
        /// </summary>
        private void TerminateInstance()
        {
            // This is reached only with disposing true, and afterwards CanDraw returns false.
            _start = PointF.Empty;
            _end   = PointF.Empty;
        }

        #endregion
    }
}
