namespace ZENRIVAN.General.ComFramework.Utils
{
    using System;

    /// <summary>
    /// 日付と時間の書式を定義します。
    /// </summary>
    public enum EgDateTimeFormat
    {
        /// <summary>
        /// YYYY/MM/DD HH:MI:SS
        /// </summary>
        YYYY_MM_DD_24HH_MM_SS,

        /// <summary>
        /// YYYY/MM/DD
        /// </summary>
        YYYY_MM_DD,

        /// <summary>
        /// YYYYMMDD
        /// </summary>
        YYYYMMDD,

        /// <summary>
        /// YYYYMMDDHHMISS
        /// </summary>
        YYYYMMDDHHMMSS,

        /// <summary>
        /// YYYY年MM月
        /// </summary>
        YYYY年MM月,

        /// <summary>
        /// HH:MI:SS
        /// </summary>
        HH_MM_SS,

        /// <summary>
        /// 日付の日。
        /// </summary>
        Day,

        /// <summary>
        /// 曜日情報。
        /// </summary>
        DayOfWeek,

        /// <summary>
        /// YYYY年MM月DD日
        /// </summary>
        YYYY年MM月DD日
    }
}
