#region using

using System.Drawing;

#endregion

namespace ZENRIVAN.General.ComFramework.Utils {
  /// <summary>
  /// 色に関するユーティリティのクラスです。
  /// 色を文字列に変換する機能などを提供します。
  /// </summary>
  public static class CgColorUtil {

    #region public methods

    /// <summary>
    /// 色を文字列（"Red"、"5, 60, 180"、"128, 5, 60, 180" など）に変換します。
    /// 変換した文字列は CgConvertUtil.ToColor で色に戻せます。
    /// </summary>
    /// <param name="color">変換対象の色</param>
    /// <returns>変換後の文字列</returns>
    public static string ToString(Color color) {
      ColorConverter converter = new ColorConverter();

      return converter.ConvertToInvariantString(color);
    }

    #endregion
  }
}
