#region using

using System;
using System.Drawing;
using System.Globalization;

#endregion

namespace ZENRIVAN.General.ComFramework.Utils {
  /// <summary>
  /// 型変換に関するユーティリティのクラスです。
  /// 文字列などの値を各型の値に変換し、変換できない場合は指定した初期値を返す機能などを提供します。
  /// </summary>
  public static class CgConvertUtil {

    #region private fields

    /// <summary>
    /// 日付時刻文字列として解釈する書式です。
    /// </summary>
    private static readonly string[] __DATE_TIME_FORMATS = new string[] {
      "yyyyMMdd",
      "yyyyMMddHHmmss",
      "yyyy/MM/dd",
      "yyyy/MM/dd HH:mm:ss",
      "yyyy/MM/dd H:mm:ss",
      "yyyy-MM-dd",
      "yyyy-MM-dd HH:mm:ss",
      "yyyy-MM-ddTHH:mm:ss",
      "yyyy年MM月dd日",
    };

    #endregion

    #region public methods

    /// <summary>
    /// 値を文字列に変換します。null の場合は空文字列が返ります。
    /// </summary>
    /// <param name="target">変換対象の値</param>
    /// <returns>変換後の文字列</returns>
    public static string ToString(object target) {
      return Convert.ToString(target);
    }

    /// <summary>
    /// 文字列を bool 型の値に変換します。変換できない場合は def で指定した値が返ります。
    /// </summary>
    /// <param name="target">変換対象の文字列</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static bool ToBool(string target, bool def) {
      bool result;

      if (!bool.TryParse(target, out result)) {
        result = def;
      }
      return result;
    }

    /// <summary>
    /// 文字列を int 型の値に変換します。変換できない場合は def で指定した値が返ります。
    /// </summary>
    /// <param name="target">変換対象の文字列</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static int ToInt(string target, int def) {
      int result;

      if (!int.TryParse(target, out result)) {
        result = def;
      }
      return result;
    }

    /// <summary>
    /// 文字列を long 型の値に変換します。変換できない場合は def で指定した値が返ります。
    /// </summary>
    /// <param name="target">変換対象の文字列</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static long ToLong(string target, long def) {
      long result;

      if (!long.TryParse(target, out result)) {
        result = def;
      }
      return result;
    }

    /// <summary>
    /// 文字列を double 型の値に変換します。変換できない場合は def で指定した値が返ります。
    /// </summary>
    /// <param name="target">変換対象の文字列</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static double ToDouble(string target, double def) {
      double result;

      if (!double.TryParse(target, out result)) {
        result = def;
      }
      return result;
    }

    /// <summary>
    /// 文字列を日付時刻型の値に変換します。変換できない場合は def で指定した値が返ります。
    /// "yyyyMMdd"、"yyyy/MM/dd HH:mm:ss" などの書式を解釈します。
    /// </summary>
    /// <param name="target">変換対象の文字列</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static DateTime ToDateTime(string target, DateTime def) {
      DateTime result;

      if (CgStringUtil.IsNE(target)) {
        return def;
      }
      string work = target.Trim();
      if (DateTime.TryParseExact(work, __DATE_TIME_FORMATS, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)) {
        return result;
      }
      if (DateTime.TryParse(work, out result)) {
        return result;
      }
      return def;
    }

    /// <summary>
    /// 年、月、日の文字列を日付型の値に変換します。変換できない場合は def で指定した値が返ります。
    /// </summary>
    /// <param name="year">年の文字列</param>
    /// <param name="month">月の文字列</param>
    /// <param name="day">日の文字列</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static DateTime ToDateTime(string year, string month, string day, DateTime def) {
      DateTime result = def;

      try {
        result = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
      }
      catch (Exception) {
        result = def;
      }
      return result;
    }

    /// <summary>
    /// 文字列を列挙型の値に変換します。列挙型に定義された名前でない場合は def で指定した値が返ります。
    /// </summary>
    /// <typeparam name="T">列挙型</typeparam>
    /// <param name="target">変換対象の文字列</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static T ToEnum<T>(string target, T def) where T : struct {
      T result = def;

      try {
        if (!CgStringUtil.IsNE(target)) {
          object work = Enum.Parse(typeof(T), target.Trim(), true);
          if (Enum.IsDefined(typeof(T), work)) {
            result = (T)work;
          }
        }
      }
      catch (Exception) {
        result = def;
      }
      return result;
    }

    /// <summary>
    /// 整数値を列挙型の値に変換します。列挙型に定義された値でない場合は def で指定した値が返ります。
    /// </summary>
    /// <typeparam name="T">列挙型</typeparam>
    /// <param name="target">変換対象の整数値</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static T ToEnum<T>(int target, T def) where T : struct {
      T result = def;

      try {
        object work = Enum.ToObject(typeof(T), target);
        if (Enum.IsDefined(typeof(T), work)) {
          result = (T)work;
        }
      }
      catch (Exception) {
        result = def;
      }
      return result;
    }

    /// <summary>
    /// 文字列をバージョンに変換します。変換できない場合は def で指定した値が返ります。
    /// </summary>
    /// <param name="target">変換対象の文字列</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static Version ToVersion(string target, Version def) {
      Version result = def;

      try {
        result = new Version(target);
      }
      catch (Exception) {
        result = def;
      }
      return result;
    }

    /// <summary>
    /// 文字列を色に変換します。変換できない場合は def で指定した値が返ります。
    /// 文字列は CgColorUtil.ToString で変換した形式（"Red"、"5, 60, 180" など）です。
    /// </summary>
    /// <param name="target">変換対象の文字列</param>
    /// <param name="def">変換できない場合の値</param>
    /// <returns>変換後の値</returns>
    public static Color ToColor(string target, Color def) {
      Color result = def;

      try {
        if (!CgStringUtil.IsNE(target)) {
          ColorConverter converter = new ColorConverter();
          result = (Color)converter.ConvertFromInvariantString(target.Trim());
        }
      }
      catch (Exception) {
        result = def;
      }
      return result;
    }

    /// <summary>
    /// 値が null または DBNull の場合に def で指定した値を返し、それ以外は値をそのまま返します。
    /// </summary>
    /// <param name="target">対象の値</param>
    /// <param name="def">null または DBNull の場合の値</param>
    /// <returns>対象の値または def</returns>
    public static object ToDefault(object target, object def) {
      if (CgInstanceUtil.IsNull(target) || Convert.IsDBNull(target)) {
        return def;
      }
      return target;
    }

    #endregion
  }
}
