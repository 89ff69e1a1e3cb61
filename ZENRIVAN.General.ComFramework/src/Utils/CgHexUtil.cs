/*
 * Converts between hexadecimal text and byte arrays, two characters per byte.
 */
#region using

using System;
using System.Text;

#endregion

namespace ZENRIVAN.General.ComFramework.Utils {
	/// <summary>
	/// 16進数用のユーティリティクラスです。
  /// 16進数を表す文字列を16進数のバイト型配列に変換する機能などを提供します。
	/// </summary>
  public static class CgHexUtil {

		#region public methods
		/// <summary>
		/// 文字列型の16進数をバイト型配列にして戻します。
		/// </summary>
		/// <param name="target">16進数を表す文字列</param>
		/// <returns>16進数のバイト型配列</returns>
		public static byte[] ToByteArray(string target) {
			int unit = 2;
			// Each pair of characters becomes one byte, so 0AFF gives 0x0A and 0xFF; with an odd
			// length the last character is not read.
			int count = target.Length / unit;

			byte[] result = new byte[count];
			for(int i = 0; i < count; i++) {
				result[i] = Byte.Parse(target.Substring(i * unit, unit), System.Globalization.NumberStyles.HexNumber);
			}
			return((byte[])result.Clone());
		}

		/// <summary>
		/// バイト型配列の16進数を文字列型にして戻します。
		/// </summary>
		/// <param name="target">16進数のバイト型配列</param>
		/// <returns>16進数を表す文字列</returns>
		public static string ToString(byte[] target) {
			int porint = 2;
			int length = target.Length;

			StringBuilder result = new StringBuilder(length * porint);
			for(int i = 0; i < length; i++) {
				if(target[i] == 0) {
					result.Append("00");
					continue;
				}
				// X2 writes two uppercase digits, so 10 becomes 0A; the zero branch above produces
				// the same 00.
				result.Append(target[i].ToString("X2"));
			}
			return(result.ToString());
		}
		#endregion
  }
}
