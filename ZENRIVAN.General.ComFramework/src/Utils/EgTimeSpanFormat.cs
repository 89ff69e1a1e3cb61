namespace ZENRIVAN.General.ComFramework.Utils
{
    /// <summary>
    /// TimeSpanインスタンスを文字列に変換するための書式を定義する列挙型。
    /// </summary>
    public enum EgTimeSpanFormat
    {
        /// <summary>
        /// HH:MM:SS
        /// </summary>
        HH_MM_SS
    }
}
