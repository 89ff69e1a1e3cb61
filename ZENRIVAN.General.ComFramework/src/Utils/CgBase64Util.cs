/*
 * Converts objects to and from base64 text by running BinaryFormatter over a MemoryStream, and
 * never lets an exception escape. Failure yields null when reading and the caller's default when
 * writing.
 */
#region using

using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

#endregion

namespace ZENRIVAN.General.ComFramework.Utils {
  /// <summary>
  /// base64 に関するユーティリティのクラスです。
  /// クラスインスタンスと base64 文字列を相互に変換する機能などを提供します。
  /// </summary>
  public static class CgBase64Util {

    #region public methods

    /// <summary>
    /// base64 の文字列をクラスインスタンスに変換して返します。文字列を変換できない場合は null が返ります。
    /// </summary>
    /// <typeparam name="T">制約条件（クラス型）</typeparam>
    /// <param name="base64">変換対象の base64 文字列</param>
    /// <returns>変換後のクラスインスタンス</returns>
    public static T ToObject<T>(string base64) where T : class {
      T result;

      result = default(T);
      try {
        byte[] bytes = Convert.FromBase64String(base64);
        using (MemoryStream memoryStream = new MemoryStream(bytes)) {
          BinaryFormatter binaryFormatter = new BinaryFormatter();

          object target = binaryFormatter.Deserialize(memoryStream);
          binaryFormatter = null;

          // A null or malformed string, a payload that fails to deserialize, or an object of
          // another type all end as null, the last one through the as cast.
          result = target as T;
        }
      }
      catch (Exception) {
        result = default(T);
      }

      return result;
    }

    /// <summary>
    /// クラスインスタンスを base64 文字列に変換して返します。変換できない場合は def で指定した値が返ります。
    /// </summary>
    /// <param name="target">変換対象のオブジェクト</param>
    /// <param name="def"> 変換できない場合の値</param>
    /// <returns>変換後の base64 文字列</returns>
    public static string ToBase64(object target, string def) {
      string result = def;

      try {
        using (MemoryStream memoryStream = new MemoryStream()) {
          BinaryFormatter binaryFormatter = new BinaryFormatter();

          // The object graph must be serializable by BinaryFormatter; otherwise the exception is
          // caught and def is returned.
          binaryFormatter.Serialize(memoryStream, target);

          byte[] bytes = new byte[memoryStream.Length];
          // Serialize leaves the position at the end, so the stream is rewound before its bytes
          // are copied out.
          memoryStream.Seek(0, SeekOrigin.Begin);
          memoryStream.Read(bytes, 0, bytes.Length);

          result = Convert.ToBase64String(bytes);
        }
      }
      catch (Exception) {
        result = def;
      }

      return result;
    }
    #endregion
  }
}
