/*
 * Reads typed column values from an IDataReader and turns database NULL into fixed sentinel values
 * instead of throwing: an empty string, CgDbUtil.MinDateTime, 0, or the MinValue of the numeric
 * type. Every getter comes as a pair: the column-name overload looks up the ordinal and delegates
 * to the index overload. The sentinels are the ones CgParameterUtil maps back to DBNull when
 * writing, so a NULL that is read here and written back stays NULL. The enum getters take a caller
 * default and return it on any conversion failure.
 */
#region using

using System;
using System.Data;
using ZENRIVAN.General.ComFramework.Utils;

#endregion

namespace ZENRIVAN.General.ComFramework.Databases {
  /// <summary>
  /// データリーダーの値を取得を補助するユーティリティのクラスです。
  /// </summary>
	public static class CgDataReaderUtil {

    #region public methods

    /// <summary>
    /// データリーダーの指定した名称のカラムから文字列型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnName">カラム名</param>
    /// <returns>指定したカラムの値</returns>
    public static string GetString(IDataReader dataReader, string columnName) {
      // GetOrdinal runs before any null check, so an unknown column name fails in the reader
      // rather than yielding the sentinel; the same holds for every name overload below.
      return CgDataReaderUtil.GetString(dataReader, dataReader.GetOrdinal(columnName));
    }

    /// <summary>
    /// データリーダーの指定したインデックスのカラムから文字列型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <returns>指定したカラムの値</returns>
    public static string GetString(IDataReader dataReader, int columnIndex) {
      // The null check comes first because typed getters fail on a NULL column. A NULL therefore
      // reads back as an empty string, indistinguishable from a stored empty string.
      if (!dataReader.IsDBNull(columnIndex)) {
        return dataReader.GetString(columnIndex);
      }
      return "";
    }

    /// <summary>
    /// データリーダーの指定した名称のカラムから日付時刻型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnName">カラム名</param>
    /// <returns>指定したカラムの値</returns>
    public static DateTime GetDateTime(IDataReader dataReader, string columnName) {
      return CgDataReaderUtil.GetDateTime(dataReader, dataReader.GetOrdinal(columnName));
    }

    /// <summary>
    /// データリーダーの指定したインデックスのカラムから日付時刻型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <returns>指定したカラムの値</returns>
    public static DateTime GetDateTime(IDataReader dataReader, int columnIndex) {
      if (!dataReader.IsDBNull(columnIndex)) {
        return dataReader.GetDateTime(columnIndex);
      }
      // NULL becomes CgDbUtil.MinDateTime, which CgParameterUtil.GetDateTime recognises and writes
      // back as DBNull.
      return CgDbUtil.MinDateTime;
    }

    /// <summary>
    /// データリーダーの指定した名称のカラムから文字列型の値を列挙型に変換して取得します。
    /// </summary>
    /// <typeparam name="T">列挙型</typeparam>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnName">カラム名</param>
    /// <param name="def">指定したカラムの値に対応する列挙型が存在しない場合の初期値</param>
    /// <returns>指定したカラムの値の変換結果</returns>
    public static T GetEnumFromString<T>(IDataReader dataReader, string columnName, T def) {
      return CgDataReaderUtil.GetEnumFromString<T>(dataReader, dataReader.GetOrdinal(columnName), def);
    }

    /// <summary>
    /// データリーダーの指定したインデックスのカラムから文字列型の値を列挙型に変換して取得します。
    /// </summary>
    /// <typeparam name="T">列挙型</typeparam>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <param name="def">指定したカラムの値に対応する列挙型が存在しない場合の初期値</param>
    /// <returns>指定したカラムの値の変換結果</returns>
    public static T GetEnumFromString<T>(IDataReader dataReader, int columnIndex, T def) {
      // No IsDBNull check is made here. A NULL column makes GetString throw, and that failure is
      // caught and replaced by def, like a text naming no member of T or a T that is not an enum.
      // Enum.Parse is called without ignoreCase, so matching is case-sensitive; it also accepts
      // numeric text and comma-separated names. With an enum declaring Red and Blue, the text Blue
      // yields Blue, while Green or blue yields def.
      T result = def;

      try {
        result = (T)Enum.Parse(typeof(T), dataReader.GetString(columnIndex));
      }
      catch (Exception) {
        result = def;
      }

      return result;
    }

    /// <summary>
    /// データリーダーの指定した名称のカラムから整数型の値を列挙型に変換して取得します。
    /// </summary>
    /// <typeparam name="T">列挙型</typeparam>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnName">カラム名</param>
    /// <param name="def">指定したカラムの値に対応する列挙型が存在しない場合の初期値</param>
    /// <returns>指定したカラムの値の変換結果</returns>
    public static T GetEnumFromInt<T>(IDataReader dataReader, string columnName, T def) {
      return CgDataReaderUtil.GetEnumFromInt<T>(dataReader, dataReader.GetOrdinal(columnName), def);
    }

    /// <summary>
    /// データリーダーの指定したインデックスのカラムから整数型の値を列挙型に変換して取得します。
    /// </summary>
    /// <typeparam name="T">列挙型</typeparam>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <param name="def">指定したカラムの値に対応する列挙型が存在しない場合の初期値</param>
    /// <returns>指定したカラムの値の変換結果</returns>
    public static T GetEnumFromInt<T>(IDataReader dataReader, int columnIndex, T def) {
      T result = def;

      try {
        // Enum.ToObject accepts any integer, so a number with no named member still comes back as
        // a T value. Only a NULL column, a column the reader cannot return as Int32, or a non-enum
        // T reach the catch and give def.
        result = (T)Enum.ToObject(typeof(T), dataReader.GetInt32(columnIndex));
      }
      catch (Exception) {
        result = def;
      }

      return result;
    }

    /// <summary>
    /// データリーダーの指定した名称のカラムからbyte型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnName">カラム名</param>
    /// <returns>指定したカラムの値</returns>
    public static byte GetByte(IDataReader dataReader, string columnName) {
      return CgDataReaderUtil.GetByte(dataReader, dataReader.GetOrdinal(columnName));
    }

    /// <summary>
    /// データリーダーの指定したインデックスのカラムからbyte型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <returns>指定したカラムの値</returns>
    public static byte GetByte(IDataReader dataReader, int columnIndex) {
      if (!dataReader.IsDBNull(columnIndex)) {
        return dataReader.GetByte(columnIndex);
      }
      // 0 stands for NULL here, matching CgParameterUtil.GetByte, which writes 0 as DBNull.
      return 0;
    }

    /// <summary>
    /// データリーダーの指定した名称のカラムから整数型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnName">カラム名</param>
    /// <returns>指定したカラムの値</returns>
    public static int GetInt(IDataReader dataReader, string columnName) {
      return CgDataReaderUtil.GetInt(dataReader, dataReader.GetOrdinal(columnName));
    }

    /// <summary>
    /// データリーダーの指定したインデックスのカラムから整数型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <returns>指定したカラムの値</returns>
    public static int GetInt(IDataReader dataReader, int columnIndex) {
      if (!dataReader.IsDBNull(columnIndex)) {
        return dataReader.GetInt32(columnIndex);
      }
      // int.MinValue stands for NULL; CgParameterUtil.GetInt maps it back to DBNull.
      return int.MinValue;
    }

    /// <summary>
    /// データリーダーの指定した名称のカラムからlong型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnName">カラム名</param>
    /// <returns>指定したカラムの値</returns>
    public static long GetLong(IDataReader dataReader, string columnName) {
      return CgDataReaderUtil.GetLong(dataReader, dataReader.GetOrdinal(columnName));
    }

    /// <summary>
    /// データリーダーの指定したインデックスのカラムからlong型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <returns>指定したカラムの値</returns>
    public static long GetLong(IDataReader dataReader, int columnIndex) {
      if (!dataReader.IsDBNull(columnIndex)) {
        return dataReader.GetInt64(columnIndex);
      }
      // long.MinValue stands for NULL; CgParameterUtil.GetLong maps it back to DBNull.
      return long.MinValue;
    }

    /// <summary>
    /// データリーダーの指定した名称のカラムからdouble型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnName">カラム名</param>
    /// <returns>指定したカラムの値</returns>
    public static double GetDouble(IDataReader dataReader, string columnName) {
      return CgDataReaderUtil.GetDouble(dataReader, dataReader.GetOrdinal(columnName));
    }

    /// <summary>
    /// データリーダーの指定したインデックスのカラムからdouble型の値を取得します。
    /// </summary>
    /// <param name="dataReader">データリーダーのインスタンス</param>
    /// <param name="columnIndex">カラムインデックス</param>
    /// <returns>指定したカラムの値</returns>
    public static double GetDouble(IDataReader dataReader, int columnIndex) {
      if (!dataReader.IsDBNull(columnIndex)) {
        return dataReader.GetDouble(columnIndex);
      }
      // double.MinValue stands for NULL; CgParameterUtil.GetDouble maps it back to DBNull.
      return double.MinValue;
    }
    #endregion
  }
}
