/*
 * Converts values bound for command parameters into what is handed to the database, replacing the
 * sentinel values that CgDataReaderUtil returns for NULL with DBNull.Value. Reading a NULL and
 * writing the value back therefore keeps it NULL. Each method returns object so that either the
 * boxed value or DBNull.Value fits.
 */
#region using

using System;
using ZENRIVAN.General.ComFramework.Utils;

#endregion

namespace ZENRIVAN.General.ComFramework.Databases {
  /// <summary>
  /// パラメータの値を補助するユーティリティのクラスです。
  /// </summary>
  public static class CgParameterUtil {

    #region public methods

    /// <summary>
    /// 文字列型のパラメータの値をDBを考慮した値に変換します。
    /// </summary>
    /// <param name="target">文字列型のパラメータ</param>
    /// <returns>変換された値</returns>
    public static object GetString(string target) {
      object result = target;

      // Any string CgStringUtil.IsNE accepts is sent as DBNull, so an empty string read from a
      // NULL column goes back as NULL.
      if (CgStringUtil.IsNE(target)) {
        result = DBNull.Value;
      }
      return result;
    }

    /// <summary>
    /// 日付時刻型のパラメータの値をDBを考慮した値に変換します。
    /// </summary>
    /// <param name="target">日付時刻型のパラメータ</param>
    /// <returns>変換された値</returns>
    public static object GetDateTime(DateTime target) {
      object result = target;

      // Both CgDbUtil.MinDateTime and DateTime.MinValue, the default of an unset DateTime, become
      // DBNull.
      if (target == CgDbUtil.MinDateTime
      || target == DateTime.MinValue) {
        result = DBNull.Value;
      }
      return result;
    }

    /// <summary>
    /// 列挙型のパラメータの値をDBを考慮した値に変換します。
    /// </summary>
    /// <typeparam name="T">列挙型</typeparam>
    /// <param name="target">列挙型のパラメータ</param>
    /// <returns>変換された値</returns>
    public static object GetEnum<T>(T target) {
      // Enums go out as the text from CgConvertUtil.ToString, and no value is turned into DBNull
      // here; this matches the text read back by CgDataReaderUtil.GetEnumFromString.
      return CgConvertUtil.ToString(target);
    }

    /// <summary>
    /// byte型のパラメータの値をDBを考慮した値に変換します。
    /// </summary>
    /// <param name="target">byte型のパラメータ</param>
    /// <returns>変換された値</returns>
    public static object GetByte(byte target) {
      object result = target;

      // 0 is the NULL sentinel for bytes, so a real zero is also sent as DBNull.
      if (target == 0) {
        result = DBNull.Value;
      }
      return result;
    }

    /// <summary>
    /// 整数型のパラメータの値をDBを考慮した値に変換します。
    /// </summary>
    /// <param name="target">整数型のパラメータ</param>
    /// <returns>変換された値</returns>
    public static object GetInt(int target) {
      object result = target;

      if (target == int.MinValue) {
        result = DBNull.Value;
      }
      return result;
    }

    /// <summary>
    /// long型のパラメータの値をDBを考慮した値に変換します。
    /// </summary>
    /// <param name="target">long型のパラメータ</param>
    /// <returns>変換された値</returns>
    public static object GetLong(long target) {
      object result = target;

      if (target == long.MinValue) {
        result = DBNull.Value;
      }
      return result;
    }

    /// <summary>
    /// double型のパラメータの値をDBを考慮した値に変換します。
    /// </summary>
    /// <param name="target">double型のパラメータ</param>
    /// <returns>変換された値</returns>
    public static object GetDouble(double target) {
      object result = target;

      if (target == double.MinValue) {
        result = DBNull.Value;
      }
      return result;
    }
    #endregion
  }
}
