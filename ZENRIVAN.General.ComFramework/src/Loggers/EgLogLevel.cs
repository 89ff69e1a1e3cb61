namespace ZENRIVAN.General.ComFramework.Loggers
{
    /// <summary>
    /// ログ種別定義クラスです。
    /// </summary>
    public enum EgLogLevel
    {
        /// <summary>
        /// ログは取りません。
        /// </summary>
        Off,

        /// <summary>
        /// 致命的です。
        /// </summary>
        Fatal,

        /// <summary>
        /// エラーです。
        /// </summary>
        Error,

        /// <summary>
        /// SQLです。
        /// </summary>
        Sql,

        /// <summary>
        /// デバッグです。
        /// </summary>
        Debug,
    }
}
