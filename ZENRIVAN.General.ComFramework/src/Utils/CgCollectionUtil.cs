/*
 * Turns a non-generic dictionary into text with one key=value pair per line, separated by CRLF, in
 * the dictionary's enumeration order.
 */
#region using

using System.Collections;
using System.Text;

#endregion

namespace ZENRIVAN.General.ComFramework.Utils {
  /// <summary>
  /// コレクションに関するユーティリティのクラスです。
  /// コレクションの内容を文字列に変換する機能などを提供します。
  /// </summary>
  public static class CgCollectionUtil {

    #region public methods

    /// <summary>
    /// 辞書の内容を "キー=値" の行（改行区切り）の文字列に変換します。null の場合は空文字列が返ります。
    /// </summary>
    /// <param name="target">変換対象の辞書</param>
    /// <returns>変換後の文字列</returns>
    public static string ToKeyValueString(IDictionary target) {
      StringBuilder result = new StringBuilder();

      if (!CgInstanceUtil.IsNull(target)) {
        foreach (DictionaryEntry entry in target) {
          // The separator goes before every entry except the first, so there is no trailing
          // newline; {a:1, b:2} gives "a=1\r\nb=2".
          if (result.Length > 0) {
            result.Append("\r\n");
          }
          result.Append(CgConvertUtil.ToString(entry.Key));
          result.Append("=");
          result.Append(CgConvertUtil.ToString(entry.Value));
        }
      }
      return result.ToString();
    }

    #endregion
  }
}
