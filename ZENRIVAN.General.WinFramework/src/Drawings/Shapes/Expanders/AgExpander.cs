/*
 * Draws a rectangle that carries an expand/collapse symbol inside it, built on AgRectangle's
 * bounds. The symbol is two line segments held as four endpoint fields: the horizontal line is
 * always drawn, and the vertical line is added only when IsExpanded is false.
 * CalculateSymbolPoints derives the endpoints from the current bounds; this class does not
 * recompute them when the rectangle is moved or resized, so callers or subclasses must call it
 * after changing the bounds. CanDraw stays false while the needed endpoints are empty. The copy
 * constructor copies all of this state after the base copies the rectangle.
 */
using System;
using System.Drawing;

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes.Expanders
{
    /// <summary>
    /// 展開ブロック図形クラス
    /// </summary>
    [Serializable()]
    public abstract class AgExpander
        : ZENRIVAN.General.WinFramework.Drawings.Shapes.Rectangles.AgRectangle
        , IgExpander
    {
        //====================================================================================================
        // 定数
        //====================================================================================================

        /// <summary>記号デフォルト線幅</summary>
        private const float _DEFAULT_WIDTH_SYMBOL = 1;


        //====================================================================================================
        // 定数(Private)
        //====================================================================================================

        /// <summary>記号デフォルト色</summary>
        private readonly Color _DEFAULT_COLOR_SYMBOL = Color.Black;


        //====================================================================================================
        // メンバ変数
        //====================================================================================================

        /// <summary>展開状態</summary>
        private bool _isExpanded = true;

        /// <summary>記号色</summary>
        private Color _symbolColor = Color.Black;

        /// <summary>記号線幅</summary>
        private float _symbolWidth = 1;

        /// <summary>横軸始点座標</summary>
        private PointF _horizontalStart = PointF.Empty;

        /// <summary>横軸終点座標</summary>
        private PointF _horizontalEnd = PointF.Empty;

        /// <summary>縦軸始点座標</summary>
        private PointF _verticalStart = PointF.Empty;

        /// <summary>縦軸終点座標</summary>
        private PointF _verticalEnd = PointF.Empty;


        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        protected AgExpander()
        {
            // Sets the default state: expanded, a black symbol of line width 1, and all four
            // endpoints empty, so CanDraw is false until they are set.
            InitializeInstance();
        }

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        /// <param name="source">複製元</param>
        protected AgExpander(AgExpander source)
            : base(source)
        {
            // Runs after the base copy constructor has copied the rectangle, so the copy ends with
            // both the bounds and the symbol state of source.
            CloneInstance(source);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgExpander()
        {
            // The finalizer passes false to Dispose, marking cleanup that runs during
            // finalization.
            Dispose(false);
        }


        //====================================================================================================
        // プロパティ
        //====================================================================================================

        //----------------------------------------------------------------------------------------------------
        // public

        /// <summary>展開状態</summary>
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }

            // Changing this only selects which lines DrawShape draws; it neither recomputes the
            // endpoints nor requests a redraw.
            set
            {
                bool v = value;
                if (v != _isExpanded) {
                    _isExpanded = v;
                }
            }
        }

        /// <summary>記号色</summary>
        public Color SymbolColor
        {
            get
            {
                return _symbolColor;
            }

            set
            {
                Color v = value;
                if (v != _symbolColor) {
                    _symbolColor = v;
                }
            }
        }

        /// <summary>記号線幅</summary>
        public float SymbolWidth
        {
            get
            {
                return _symbolWidth;
            }

            // The value is stored as given and becomes the pen width in DrawShape.
            set
            {
                float v = value;
                if (v != _symbolWidth) {
                    _symbolWidth = v;
                }
            }
        }

        //----------------------------------------------------------------------------------------------------
        // protected & internal

        /// <summary>描画可能か判定します</summary>
        protected override bool CanDraw
        {
            get
            {
                //展開状態により各軸の始点と終点の座標を判定する
                if (IsExpanded) {
                    // Expanded: besides the base check, all four endpoints must be non-empty.
                    // PointF.IsEmpty is true only when both X and Y are 0, so an endpoint lying
                    // exactly at the origin also counts as unset.
                    if (base.CanDraw
                        && (!_horizontalStart.IsEmpty) && (!_horizontalEnd.IsEmpty)
                        && (!_verticalStart.IsEmpty) && (!_verticalEnd.IsEmpty) ) {
                        return true;
                    }
                }
                else {
                    // Collapsed: besides the base check, only the horizontal endpoints are tested.
                    if (base.CanDraw
                        && (!_horizontalStart.IsEmpty) && (!_horizontalEnd.IsEmpty) ) {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>横軸始点座標</summary>
        protected PointF HorizontalStart
        {
            // The endpoints are protected so subclasses can place the symbol differently from
            // CalculateSymbolPoints; each setter only stores the value.
            get
            {
                return _horizontalStart;
            }

            set
            {
                PointF v = value;
                if (v != _horizontalStart) {
                    _horizontalStart = v;
                }
            }
        }

        /// <summary>横軸終点座標</summary>
        protected PointF HorizontalEnd
        {
            get
            {
                return _horizontalEnd;
            }

            set
            {
                PointF v = value;
                if (v != _horizontalEnd) {
                    _horizontalEnd = v;
                }
            }
        }

        /// <summary>縦軸始点座標</summary>
        protected PointF VerticalStart
        {
            get
            {
                return _verticalStart;
            }

            set
            {
                PointF v = value;
                if (v != _verticalStart) {
                    _verticalStart = v;
                }
            }
        }

        /// <summary>縦軸終点座標</summary>
        protected PointF VerticalEnd
        {
            get
            {
                return _verticalEnd;
            }

            set
            {
                PointF v = value;
                if (v != _verticalEnd) {
                    _verticalEnd = v;
                }
            }
        }


        //====================================================================================================
        // メソッド
        //====================================================================================================

        /// <summary>
        /// 図形を描画します
        /// </summary>
        /// <param name="graphics">グラフィックス</param>
        protected override void DrawShape(Graphics graphics)
        {
            //矩形を描画する
            using (Pen pen = new Pen(LineColor, LineWidth)) {
                // Only the outline is drawn, in LineColor and LineWidth; unlike
                // AgRectangle.DrawShape there is no fill.
                graphics.DrawRectangle(pen, Left, Top, Width, Height);
            }

            //記号を描画する
            using (Pen pen = new Pen(SymbolColor, SymbolWidth)) {
                // A second pen in the symbol colour and width draws the horizontal line on every
                // call.
                graphics.DrawLine(pen, HorizontalStart, HorizontalEnd);
                // The vertical line is drawn only when not expanded, turning the single line into
                // a cross.
                if (!IsExpanded) {
                    graphics.DrawLine(pen, VerticalStart, VerticalEnd);
                }
            }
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
        /// 記号座標を算出します
        /// </summary>
        protected virtual void CalculateSymbolPoints()
        {
            // Example: Left 0, Top 0, Width 100, Height 50 gives deltaX 10 and deltaY 5, so the
            // horizontal line runs from (20, 25) to (80, 25) and the vertical one from (50, 10) to
            // (50, 40): a cross centred in the rectangle, inset by a fifth of each side.
            float deltaX = Width / 10;
            float deltaY = Height / 10;

            float x1 = Left + 2 * deltaX;
            // Right and Bottom come from the base rectangle (X + Width and Y + Height), so the
            // insets mirror each other on opposite sides.
            float x2 = Right - 2 * deltaX;
            float y = Top + 5 * deltaY;
            float x = Left + 5 * deltaX;
            float y1 = Top + 2 * deltaY;
            float y2 = Bottom - 2 * deltaY;

            // With a zero-size rectangle at the origin all four points come out as (0, 0), which
            // CanDraw treats as empty.
            HorizontalStart = new PointF(x1, y);
            HorizontalEnd = new PointF(x2, y);
            VerticalStart = new PointF(x, y1);
            VerticalEnd = new PointF(x, y2);
        }

        /// <summary>
        /// インスタンスの初期化処理をシーケンスで行います
        /// </summary>
        private void InitializeInstance()
        {
            _isExpanded = true;
            // The default colour sits in a readonly instance field because Color is a struct and
            // cannot be declared const.
            _symbolColor = _DEFAULT_COLOR_SYMBOL;
            _symbolWidth = _DEFAULT_WIDTH_SYMBOL;

            _horizontalStart = PointF.Empty;
            _horizontalEnd = PointF.Empty;
            _verticalStart = PointF.Empty;
            _verticalEnd = PointF.Empty;
        }

        /// <summary>
        /// インスタンスを複製します
        /// </summary>
        /// <param name="source">複製元</param>
        private void CloneInstance(AgExpander source)
        {
            // Reads source's private fields directly, which C# allows within the same class;
            // PointF and Color are structs, so each value is copied.
            _isExpanded = source._isExpanded;
            _symbolColor = source._symbolColor;
            _symbolWidth = source._symbolWidth;

            _horizontalStart = source._horizontalStart;
            _horizontalEnd = source._horizontalEnd;
            _verticalStart = source._verticalStart;
            _verticalEnd = source._verticalEnd;
        }

        /// <summary>
        /// インスタンスの終了処理をシーケンスで行います
        /// </summary>
        private void TerminateInstance()
        {
        }
    }
}
