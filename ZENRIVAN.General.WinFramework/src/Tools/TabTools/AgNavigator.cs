/*
 * Holds the state of a navigator arrow: a fixed center, a direction, and enabled and hover flags.
 * Subclasses choose the direction only through RegistNavigatorDirection, which the center
 * constructor calls. The copy constructor copies the direction instead of asking the subclass
 * again. The finalizer passes false, and explicit disposal runs TerminateInstance before the base
 * cleanup.
 */
using System.Drawing;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;

namespace ZENRIVAN.General.WinFramework.Tools.TabTools
{
    /// <summary>
    /// Navigator arrow shape placed around a center point; the direction is fixed by the subclass
    /// through RegistNavigatorDirection.
    /// </summary>
    public abstract class AgNavigator : AgShape, IgNavigator
    {
        private PointF _center;
        private EgNavigatorDirection _navigatorDirection;
        private bool _enabled;
        private bool _isHover;

        protected AgNavigator(PointF center)
        {
            // Both flags start false, so a new navigator is disabled and not hovered until a
            // caller sets them.
            InitializeInstance(center);
        }

        protected AgNavigator(AgNavigator source) : base(source)
        {
            // Copies every field directly, so the copy keeps the source's direction and flags, and
            // RegistNavigatorDirection is not called again.
            CloneInstance(source);
        }

        ~AgNavigator()
        {
            Dispose(false);
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing) { TerminateInstance(); }
            base.DisposeCore(disposing);
        }

        public PointF Center { get { return _center; } }

        public EgNavigatorDirection NavigatorDirection { get { return _navigatorDirection; } }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                bool enabled = value;
                // Assigns only when the value changes; no event or redraw is raised here in either
                // case.
                if (enabled != _enabled)
                {
                    _enabled = enabled;
                }
            }
        }

        public bool IsHover
        {
            get { return _isHover; }
            set
            {
                bool isHover = value;
                if (isHover != _isHover)
                {
                    _isHover = isHover;
                }
            }
        }

        /// <summary>
        /// Called from the constructor, before the subclass constructor body runs; the override
        /// calls SetNavigatorDirection.
        /// </summary>
        protected abstract void RegistNavigatorDirection();

        protected void SetNavigatorDirection(EgNavigatorDirection navigatorDirection)
        {
            // Protected, so only subclasses can set the direction, normally from
            // RegistNavigatorDirection. Until it is called, the direction stays at the enum
            // default.
            _navigatorDirection = navigatorDirection;
        }

        private void InitializeInstance(PointF center)
        {
            _center = center;
            _enabled = false;
            _isHover = false;
            // Runs last, after the flags are set. Because it is a virtual call from the base
            // constructor, an override that reads its own fields finds them at their defaults
            // unless they have field initializers.
            RegistNavigatorDirection();
        }

        private void CloneInstance(AgNavigator source)
        {
            _center = source._center;
            _navigatorDirection = source._navigatorDirection;
            _enabled = source._enabled;
            _isHover = source._isHover;
        }

        private void TerminateInstance()
        {
            // Nothing.
        }
    }
}
