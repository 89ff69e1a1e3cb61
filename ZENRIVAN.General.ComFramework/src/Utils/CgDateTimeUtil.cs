/*
 * Formats DateTime and TimeSpan values into fixed text patterns chosen by EgDateTimeFormat and
 * EgTimeSpanFormat. An unknown format value is reported through CgDebugUtil.WriteUnhandledCase and
 * yields an empty string rather than an exception.
 */
#region using

using System;

#endregion

namespace ZENRIVAN.General.ComFramework.Utils {
  /// <summary>
  /// 日付時刻型に関するユーティリティのクラスです。
  /// 日付時刻型の値を文字列に変換する機能などを提供します。
  /// </summary>
  public static class CgDateTimeUtil {

    #region public methods
    /// <summary>
    /// 日付時刻型の値を指定したフォーマットに従い文字列に変換します。
    /// </summary>
    /// <param name="dateTime">日付時刻型の値</param>
    /// <param name="dateTimeFormat">日付時刻型の値から文字列に変換するフォーマット</param>
    /// <returns>変換した文字列</returns>
    public static string ToString(DateTime dateTime, EgDateTimeFormat dateTimeFormat) {
      string strDisp = "";

      switch (dateTimeFormat) {
        case EgDateTimeFormat.YYYY_MM_DD_24HH_MM_SS:
          // In these custom patterns the slash and colon are replaced by the current culture's
          // date and time separators, and HH gives a 24-hour clock.
          strDisp = dateTime.ToString("yyyy/MM/dd HH:mm:ss");
          break;
        case EgDateTimeFormat.YYYY_MM_DD:
          strDisp = dateTime.ToString("yyyy/MM/dd");
          break;
        case EgDateTimeFormat.YYYYMMDD:
          strDisp = dateTime.ToString("yyyyMMdd");
          break;
        case EgDateTimeFormat.YYYYMMDDHHMMSS:
          strDisp = dateTime.ToString("yyyyMMddHHmmss");
          break;
        // The characters 年 and 月 are not format specifiers and are copied into the result as
        // written.
        case EgDateTimeFormat.YYYY年MM月:
          strDisp = dateTime.ToString("yyyy年MM月");
          break;
        case EgDateTimeFormat.HH_MM_SS:
          strDisp = dateTime.ToString("HH:mm:ss");
          break;
        case EgDateTimeFormat.Day:
          strDisp = dateTime.ToString("dd");
          break;
        case EgDateTimeFormat.DayOfWeek:
          // ddd gives the abbreviated day name of the current culture.
          strDisp = dateTime.ToString("ddd");
          break;
        case EgDateTimeFormat.YYYY年MM月DD日:
          strDisp = dateTime.ToString("yyyy年MM月dd日");
          break;

        // Reached for enum values that have no case; strDisp stays empty.
        default:
          string strClassName = "CgDateTimeUtil";
          string strMethodName = "ToString(dateTime, EgDateTimeFormat)";
          string strTarget = dateTimeFormat.ToString();
          CgDebugUtil.WriteUnhandledCase(strClassName, strMethodName, strTarget);
          break;
      }
      return strDisp;
    }

    /// <summary>
    /// 経過時間（時間、分、秒）型の値を指定したフォーマットに従い文字列に変換します。
    /// </summary>
    /// <param name="timeSpan">経過時間（時間、分、秒）型の値</param>
    /// <param name="timeSpanFormat">経過時間（時間、分、秒）型の値から文字列に変換するフォーマット</param>
    /// <returns>変換した文字列</returns>
    public static string ToString(TimeSpan timeSpan, EgTimeSpanFormat timeSpanFormat) {
      int hour = 0;
      int minute = 0;
      int second = 0;

      string strDisp = "";

      switch (timeSpanFormat) {
        case EgTimeSpanFormat.HH_MM_SS:
          // Hours, Minutes and Seconds are the components below a day, so whole days are dropped:
          // a span of one day, 2 hours, 3 minutes and 4 seconds prints as 02:03:04.
          hour = timeSpan.Hours;
          minute = timeSpan.Minutes;
          second = timeSpan.Seconds;

          // For a negative span each component is negative and is printed with its own minus sign.
          strDisp = string.Format("{0:00}:{1:00}:{2:00}", hour, minute, second);
          break;

        default:
          string strClassName = "CgDateTimeUtil";
          string strMethodName = "ToString(timeSpan, EgTimeSpanFormat)";
          string strTarget = timeSpan.ToString();
          CgDebugUtil.WriteUnhandledCase(strClassName, strMethodName, strTarget);
          break;
      }
      return strDisp;
    }
    #endregion
  }
}
