/*
 * Abstract tab page drawn as a shape, holding the tab target it belongs to, a title font and its
 * edges. Left, Top and Bottom can be set freely, while Width is set only by subclasses, such as
 * through CalculateWidth. Right and Height are derived from these, and CanDraw holds only once the
 * page has a positive size. Cloning copies the geometry and shares the target, but gives the copy
 * its own font.
 */
using System.Drawing;
using ZENRIVAN.General.WinFramework.Drawings.Fonts;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
    public abstract class AgPage : AgShape, IgPage
    {
        private IgTabable _target;
        private IgFont _titleFont;
        private float _left;
        private float _top;
        private float _bottom;
        private float _width;

        protected AgPage(IgTabable target)
        {
            InitializeInstance(target);
        }

        protected AgPage(AgPage source) : base(source)
        {
            CloneInstance(source);
        }

        ~AgPage()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { TerminateInstance(); }
            base.DisposeCore(disposing);
        }

        public IgTabable Target { get { return _target; } }

        public IgFont TitleFont { get { return _titleFont; } }

        public float Left
        {
            get { return _left; }
            set
            {
                float left = value;
                if (left != _left)
                {
                    _left = left;
                }
            }
        }

        public float Top
        {
            get { return _top; }
            set
            {
                float top = value;
                if (top != _top)
                {
                    _top = top;
                }
            }
        }

        /// <summary>
        /// Computed from the left edge and width; for example, Left 40 and Width 60 give 100.
        /// </summary>
        public float Right { get { return _left + _width; } }

        public float Bottom
        {
            get { return _bottom; }
            set
            {
                float bottom = value;
                if (bottom != _bottom)
                {
                    _bottom = bottom;
                }
            }
        }

        public float Width
        {
            get { return _width; }
            // Protected so that only subclasses, such as through CalculateWidth, set the width.
            protected set
            {
                float width = value;
                if (width != _width)
                {
                    _width = width;
                }
            }
        }

        /// <summary>
        /// Bottom minus Top, so Top 10 and Bottom 34 give 24, and a Bottom smaller than Top gives a
        /// negative height.
        /// </summary>
        public float Height { get { return _bottom - _top; } }

        /// <summary>
        /// A new page starts with every edge at zero, so it draws nothing until the width is
        /// calculated and Bottom is set greater than Top.
        /// </summary>
        protected override bool CanDraw { get { return Width > 0 && Height > 0; } }

        public abstract void CalculateWidth(Graphics graphics);

        private void InitializeInstance(IgTabable target)
        {
            _target = target;
            _left = 0;
            _top = 0;
            _bottom = 0;
            _width = 0;
            _titleFont = CreateTitleFont();
        }

        private void CloneInstance(AgPage source)
        {
            _target = source._target;
            // Clones the font so the two pages never share one font object; the target is shared
            // by reference.
            _titleFont = (IgFont)source._titleFont.Clone();
            _left = source._left;
            _top = source._top;
            _bottom = source._bottom;
            _width = source._width;
        }

        private void TerminateInstance()
        {
            _target = null;
            _titleFont = null;
        }

        private IgFont CreateTitleFont()
        {
            // Fixed 12-pixel regular title face; the size is in pixels, not points.
            return new CgFont("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        }
    }
}
