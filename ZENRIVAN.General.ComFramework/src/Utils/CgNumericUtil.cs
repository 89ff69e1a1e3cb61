/*
 * Rounds, truncates or raises a double at a given number of decimal places. It scales by a power
 * of ten, applies Floor or Ceiling, and scales back. Each method branches on the sign so that
 * negative values mirror positive ones around zero.
 */
#region using

using System;

#endregion

namespace ZENRIVAN.General.ComFramework.Utils {
  /// <summary>
  /// 数値計算を補助するユーティリティのクラスです。
  /// </summary>
	public static class CgNumericUtil {

    #region public methods

		/// <summary>
    /// 指定した小数点位置で数値を四捨五入します。
		/// </summary>
    /// <param name="value">数値</param>
    /// <param name="decimalPosition">指定した小数点位置</param>
    /// <returns>指定した小数点位置で数値を四捨五入した結果の数値</returns>
    public static double Round(double value, int decimalPosition) {
			double digit = Math.Pow(10.0, (double)decimalPosition);
			double result = 0.0;

			if(value > 0.0) {
				// Half away from zero: 1.25 at one place becomes 12.5 + 0.5 = 13, floored to 13,
				// divided back to 1.3. Likewise -1.25 becomes -1.3 through the Ceiling branch.
				result = Math.Floor(value * digit + 0.5) / digit;
			}
			else {
				result = Math.Ceiling(value * digit - 0.5) / digit;
			}
			return result;
    }

    /// <summary>
    /// 指定した小数点位置で数値を切り捨てします。
    /// </summary>
    /// <param name="value">数値</param>
    /// <param name="decimalPosition">指定した小数点位置</param>
    /// <returns>指定した小数点位置で数値を切り捨てした結果の数値</returns>
    public static double ToRoundDown(double value, int decimalPosition) {
      double digit = Math.Pow(10.0, (double)decimalPosition);
      double result = 0.0;

      if (value > 0.0) {
        // Toward zero: -1.27 at one place is -12.7, Ceiling gives -12, so the result is -1.2.
        result = Math.Floor(value * digit) / digit;
      } else {
        result = Math.Ceiling(value * digit) / digit;
      }
      return result;
    }

    /// <summary>
    /// 指定した小数点位置で数値を切り上げします。
    /// </summary>
    /// <param name="value">数値</param>
    /// <param name="decimalPosition">指定した小数点位置</param>
    /// <returns>指定した小数点位置で数値を切り上げした結果の数値</returns>
    public static double ToRoundUp(double value, int decimalPosition) {
      double digit = Math.Pow(10.0, (double)decimalPosition);
      double result = 0.0;

      if (value > 0.0) {
        // Away from zero: 1.21 at one place scales to just over 12.1, Ceiling gives 13, so the
        // result is 1.3.
        result = Math.Ceiling(value * digit) / digit;
      } else {
        result = Math.Floor(value * digit) / digit;
      }
      return result;
    }
    #endregion
  }
}
