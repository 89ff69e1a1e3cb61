/*
 * Holds four print margins as floats and keeps each one non-negative when it is set through its
 * property. Subclasses create it through the two protected constructors, and the parameterless one
 * passes zeros for all four. The constructor stores its arguments directly, so the zero clamp
 * applies only to later property assignments.
 */
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    public abstract class AgMargins : IgMargins
    {
        #region VARIABLE

        /// <summary>
        /// The backing fields start at zero and are written only by InitializeInstance and the
        /// clamping setters.
        /// </summary>
        private float _left = 0.0F;
        private float _top = 0.0F;
        private float _right = 0.0F;
        private float _bottom = 0.0F;

        #endregion


        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// 余白情報を生成します。
        /// </summary>
        protected AgMargins() : this(0.0F, 0.0F, 0.0F, 0.0F)
        { }

        /// <summary>
        /// 余白情報を生成します。
        /// </summary>
        /// <param name="left">左</param>
        /// <param name="top">上</param>
        /// <param name="right">右</param>
        /// <param name="bottom">下</param>
        protected AgMargins(float left, float top, float right, float bottom)
        { InitializeInstance(left, top, right, bottom); }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~AgMargins()
        { }

        #endregion


        #region PROPERTY

        /// <summary>左</summary>
        public float Left
        {
            get { return _left; }
            set
            {
                var left = value;
                // Negative input is raised to zero: setting -2.5 stores 0.0, while 3.0 is kept.
                // NaN compares false here and is stored as given. The other three setters follow
                // the same rule.
                if (left < 0.0F)
                { left = 0.0F; }
                _left = left;
            }
        }


        /// <summary>上</summary>
        public float Top
        {
            get { return _top; }
            set
            {
                var top = value;
                if (top < 0.0F)
                { top = 0.0F; }
                _top = top;
            }
        }


        /// <summary>右</summary>
        public float Right
        {
            get { return _right; }
            set
            {
                var right = value;
                if (right < 0.0F)
                { right = 0.0F; }
                _right = right;
            }
        }

        /// <summary>下</summary>
        public float Bottom
        {
            get { return _bottom; }
            set
            {
                var bottom = value;
                if (bottom < 0.0F)
                { bottom = 0.0F; }
                _bottom = bottom;
            }
        }

        #endregion


        #region METHOD

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="left">左</param>
        /// <param name="top">上</param>
        /// <param name="right">右</param>
        /// <param name="bottom">下</param>
        private void InitializeInstance(float left, float top, float right, float bottom)
        {
            // There is no clamp on this path, so a negative value passed to the constructor is
            // kept until the property is assigned again.
            _left   = left;
            _top    = top;
            _right  = right;
            _bottom = bottom;
        }

        #endregion
    }
}
