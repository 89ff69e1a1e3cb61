namespace ZENRIVAN.General.ComFramework.Utils
{
    /// <summary>
    /// 長さの単位。
    /// </summary>
    public enum EgLengthUnit
    {
        /// <summary>
        /// インチ単位。
        /// </summary>
        Inch,

        /// <summary>
        /// インチの細分単位。
        /// </summary>
        Inch001,

        /// <summary>
        /// ミリメートル単位。
        /// </summary>
        Milimeter,

        /// <summary>
        /// ピクセル単位。
        /// </summary>
        Pixel
    }
}
