/*
 * Serializable base for drawable, selectable shapes that hold line and fill styling plus
 * activation and selection state. Draw calls the DrawShape hook only when CanDraw allows it.
 * Handle hit testing walks handle numbers from MinHandleNo to MaxHandleNo and tests each against a
 * square centred on the point from GetHandleCenterPoint. Subclasses override these hooks along
 * with Move, Resize and ContainsPointInShape, whose defaults do nothing or report no hit.
 */
using System;
using System.Drawing;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.WinFramework.Drawings.Shapes
{
    [Serializable()]
    public abstract class AgShape : AgDisposable, IgShape
    {
        /// <summary>
        /// Default handle square of 3 by 3 units, returned by HandleSize unless overridden.
        /// </summary>
        private readonly SizeF _DEFAULT_SIZE_HANDLE = new SizeF(3, 3);
        private readonly Color _DEFAULT_COLOR_LINE = Color.Black;
        private readonly Color _DEFAULT_COLOR_FILL = Color.White;

        private const float _DEFAULT_WIDTH_LINE = 1;

        private float _lineWidth;
        private Color _lineColor;
        private Color _fillColor;
        private bool _canActive;
        private bool _isActived;
        private bool _canSelect;
        private bool _isSelected;

        protected AgShape()
        {
            InitializeInstance();
        }

        protected AgShape(AgShape source)
        {
            CloneInstance(source);
        }

        ~AgShape()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { TerminateInstance(); }
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// Default bounds span the whole int range, which is the range GetHandleNo walks unless a
        /// subclass overrides them.
        /// </summary>
        public virtual int MinHandleNo { get { return int.MinValue; } }

        public virtual int MaxHandleNo { get { return int.MaxValue; } }

        public virtual float LineWidth
        {
            get
            {
                return _lineWidth;
            }
            set
            {
                float lineWidth = value;
                if (lineWidth != _lineWidth)
                {
                    _lineWidth = lineWidth;
                }
            }
        }

        public Color LineColor
        {
            get
            {
                return _lineColor;
            }
            set
            {
                Color lineColor = value;
                if (lineColor != _lineColor)
                {
                    _lineColor = lineColor;
                }
            }
        }

        public Color FillColor
        {
            get
            {
                return _fillColor;
            }
            set
            {
                Color fillColor = value;
                if (fillColor != _fillColor)
                {
                    _fillColor = fillColor;
                }
            }
        }

        /// <summary>
        /// Turning activation off also forces IsActived to false, which clears selection too when
        /// the shape was active.
        /// </summary>
        public bool CanActive
        {
            get
            {
                return _canActive;
            }
            set
            {
                bool canActive = value;
                if (canActive != _canActive)
                {
                    _canActive = canActive;
                    if (!canActive) { IsActived = false; }
                }
            }
        }

        public bool IsActived
        {
            get
            {
                return _isActived;
            }
            // Activation and selection move together: setting true activates only if CanActive and
            // selects only if CanSelect, and setting false clears both. For example, with
            // CanActive false and CanSelect true, setting true leaves IsActived false but makes
            // IsSelected true. A value equal to the current activation changes nothing, even when
            // selection differs.
            set
            {
                bool isActived = value;
                if (isActived != _isActived)
                {
                    _isActived = (isActived && CanActive);
                    _isSelected = (isActived && CanSelect);
                }
            }
        }

        public bool CanSelect
        {
            get
            {
                return _canSelect;
            }
            // Disabling selection clears IsSelected; unlike CanActive, it leaves activation
            // unchanged.
            set
            {
                bool canSelect = value;
                if (canSelect != _canSelect)
                {
                    _canSelect = canSelect;
                    if (!canSelect) { IsSelected = false; }
                }
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                bool isSelected = value;
                if (isSelected != _isSelected)
                {
                    // Selection sticks only while CanSelect is true; activation is not touched.
                    _isSelected = (isSelected && CanSelect);
                }
            }
        }

        protected virtual SizeF HandleSize { get { return _DEFAULT_SIZE_HANDLE; } }

        protected virtual bool CanDraw { get { return true;} }

        public void Draw(Graphics graphics)
        {
            if (CanDraw) { DrawShape(graphics); }
        }

        public virtual void Move(float deltaX, float deltaY)
        {
            // Nothing.
        }

        public virtual void Resize(int handleNo, PointF point)
        {
            // Nothing.
        }

        public virtual bool ContainsPointInShape(PointF point)
        {
            return false;
        }

        public abstract Object Clone();

        /// <summary>
        /// Returns the first handle whose rectangle contains the point, scanning upward from
        /// MinHandleNo, or int.MinValue when none does. The explicit break at int.MaxValue stops
        /// the loop before handleNo++ would overflow to int.MinValue and start again.
        /// </summary>
        public int GetHandleNo(PointF point)
        {
            for (int handleNo = MinHandleNo; handleNo <= MaxHandleNo; handleNo++)
            {
                if (ContainsPointInHandle(handleNo, point))
                {
                    return handleNo;
                }
                if (handleNo == int.MaxValue) { break; }
            }
            return int.MinValue;
        }

        protected virtual void DrawShape(Graphics graphics)
        {
            // Nothing.
        }

        protected bool ContainsPointInHandle(int handleNo, PointF point)
        {
            return GetHandleRectangle(handleNo).Contains(point);
        }

        /// <summary>
        /// Centres a HandleSize box on the handle's centre point; with the default 3 by 3 size and
        /// a centre of (10, 20) the rectangle is (8.5, 18.5, 3, 3), and RectangleF.Contains counts
        /// its left and top edges but not its right and bottom.
        /// </summary>
        protected virtual RectangleF GetHandleRectangle(int handleNo)
        {
            PointF centerPoint = GetHandleCenterPoint(handleNo);
            float offsetX = centerPoint.X - HandleSize.Width / 2;
            float offsetY = centerPoint.Y - HandleSize.Height / 2;
            return new RectangleF(offsetX, offsetY, HandleSize.Width, HandleSize.Height);
        }

        protected virtual PointF GetHandleCenterPoint(int handleNo)
        {
            return PointF.Empty;
        }

        private void InitializeInstance()
        {
            _lineWidth = _DEFAULT_WIDTH_LINE;
            _lineColor = _DEFAULT_COLOR_LINE;
            _fillColor = _DEFAULT_COLOR_FILL;
            _canActive = true;
            _isActived = false;
            _canSelect = true;
            _isSelected = false;
        }

        /// <summary>
        /// Copies styling and capability flags but starts the copy neither active nor selected.
        /// </summary>
        private void CloneInstance(AgShape source)
        {
            _lineWidth = source._lineWidth;
            _lineColor = source._lineColor;
            _fillColor = source._fillColor;
            _canActive = source._canActive;
            _isActived = false;
            _canSelect = source._canSelect;
            _isSelected = false;
        }

        private void TerminateInstance()
        {
            // Nothing.
        }
    }
}
