using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
    /// <summary>
    /// Concrete margins with no extra behaviour. Negative values given to the constructor are kept,
    /// while negative values set later through the properties are clamped.
    /// </summary>
    public class CgMargins : AgMargins
    {
        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// 余白情報を生成します。
        /// </summary>
        public CgMargins() : this(0.0F, 0.0F, 0.0F, 0.0F)
        { }

        /// <summary>
        /// 余白情報を生成します。
        /// </summary>
        /// <param name="left">左</param>
        /// <param name="top">上</param>
        /// <param name="right">右</param>
        /// <param name="bottom">下</param>
        public CgMargins(float left, float top, float right, float bottom) : base(left, top, right, bottom)
        { InitializeInstance(); }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~CgMargins()
        { }

        #endregion


        #region METHOD

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        { }

        #endregion
    }
}
