namespace ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts
{
    /// <summary>
    /// ジグザグの厚みを表す列挙型です。
    /// </summary>
    public enum EcZigzagThickness
    {
        /// <summary>
        ///一番薄い厚み
        /// </summary>
        Thin,
        /// <summary>
        ///普通の厚み
        /// </summary>
        Middle,
        /// <summary>
        ///一番厚い厚み
        /// </summary>
        Thick
    }
}
