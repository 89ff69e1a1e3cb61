/*
 * Static string checks and conversions for validating input: emptiness tests, culture-aware
 * comparison, character-class, length, range, address and date checks, plus byte-based substring
 * and hex conversion. Every validator that takes isAllow returns that flag unchanged for a null,
 * empty or whitespace-only target. Only other text is checked against the length and content
 * rules.
 */
using System;
using System.Text.RegularExpressions;
using System.Text;

namespace ZENRIVAN.General.ComFramework.Utils
{
    /// <summary>
    /// C#用文字列操作ユーティリティクラス クラスの定義です
    /// </summary>
public static class CgStringUtil
    {
        /// <summary>
        /// 対象文字列がNULLの際にはFALSEを、空白のみの際にはTRUEを戻します
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <returns>空文字列判定結果</returns>
        public static bool IsEmpty(String target)
        {
            // Trimming is on by default, so "   " counts as empty while null does not.
            return IsEmpty(target, true);
        }

        /// <summary>
        /// 対象文字列がNULLの際にはFALSEを、空文字列の際にはTRUEを戻します
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="isTrim">空白判定用フラグ</param>
        /// <returns>空文字列判定結果</returns>
        public static bool IsEmpty(String target, bool isTrim)
        {
            // Null returns false here, unlike IsNE. With isTrim, whitespace such as spaces, tabs
            // and newlines is removed before the test.
            if (null != target)
            {
                if (isTrim) {
                    if ("" != target.Trim())
                        return false;
                    return true;
                } else {
                    if ("" != target)
                        return false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 対象文字列がNULLの際にはTRUEを空白文字の際にもTRUE
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <returns>ヌル及び空文字列判定結果</returns>
        public static bool IsNE(this String target)
        {
            // As an extension method, this can be called as s.IsNE() without throwing even when s
            // is null.
            return IsNE(target, true);
        }

        /// <summary>
        /// 対象文字列がNULLの際にはTRUEを戻します
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="isTrim">空白判定用フラグ</param>
        /// <returns>ヌル及び空文字列判定結果</returns>
        public static bool IsNE(String target, bool isTrim)
        {
            // True for null and "", and, when isTrim is set, for whitespace-only text such as "
            // \t".
            if (null == target || true == IsEmpty(target, isTrim))
                return true;
            return false;
        }

        /// <summary>
        /// 対象文字列にて比較処理
        /// </summary>
        /// <param name="string1">比較対象文字列１</param>
        /// <param name="string2">比較対象文字列２</param>
        /// <returns>文字列比較結果</returns>
        public static bool IsEquals(String string1, String string2)
        {
            // Case-sensitive by default.
            return IsEquals(string1, string2, false);
        }

        /// <summary>
        /// 対象文字列にて比較処理
        /// </summary>
        /// <param name="string1">比較対象文字列１</param>
        /// <param name="string2">比較対象文字列２</param>
        /// <param name="ignoreCase">ignoreCase flag</param>
        /// <returns>文字列比較結果</returns>
        public static bool IsEquals(String string1, String string2, bool ignoreCase)
        {
            // String.Compare with a bool uses the current culture's rules, so IsEquals("abc",
            // "ABC", true) is true. Two nulls compare equal, and null differs from any string,
            // including "".
            if (0 == String.Compare(string1, string2, ignoreCase))
                return true;

            return false;
        }

        /// <summary>
        /// 対象文字列の文字列比較処理
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="encoding">文字コード</param>
        /// <param name="startIndex">開始位置用のインデックス</param>
        /// <param name="length">処理対象の文字列長</param>
        /// <param name="match">対象文字列</param>
        /// <returns>文字列比較結果</returns>
        public static bool IsMatched(String target, Encoding encoding, int startIndex, int length, String match)
        {        	
            // Example: "AB CD" in ASCII with startIndex 3 and length 4 takes the bytes for C and D
            // and pads the last two positions with zero bytes. That gives "CD\0\0", which trims to
            // "CD".
            String work = Substring(target, encoding, startIndex, length);
            if (false == CgInstanceUtil.IsNull(work))
            {
                // The trailing NULs come from padding past the end of the bytes. Surrounding
                // whitespace is also ignored, but the comparison stays case-sensitive.
                work = work.TrimEnd('\0').Trim();
                return IsEquals(work, match);
            }
            return false;
        }

        /// <summary>
        /// 対象文字列アルファベット判定処理
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="maxLength">判定対象文字列の最大長さ</param>
        /// <param name="isAllow">判定対象文字列長さの補正</param>
        /// <returns>アルファベット判定結果</returns>
        public static bool IsLetter(String target, long maxLength, bool isAllow)
        {
            // Empty or whitespace-only text returns isAllow before the length rule, so the flag
            // alone decides whether an empty value passes.
            if (true == IsNE(target))
            {
                return isAllow;
            }

            // Length is counted in UTF-16 code units with no minimum, so "Abcdef" fails for
            // maxLength 5.
            if (false == IsLength(target, 0L, maxLength, isAllow))
            {
                return false;
            }

            char[] chars = target.ToCharArray();
            foreach (char c in chars)
            {
                // Only ASCII letters pass: "Abc" is true, while "Ab1", "A b" and accented letters
                // such as "é" are false.
                if ((c < 'A' || 'Z' < c) && (c < 'a' || 'z' < c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 対象文字列数値判定処理
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="maxLength">判定対象文字列の最大長さ</param>
        /// <param name="isAllow">判定対象文字列長さの補正</param>
        /// <returns>数値判定処理</returns>
        public static bool IsDigit(String target, long maxLength, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            if (false == IsLength(target, 0L, maxLength, isAllow))
            {
                return false;
            }

            char[] chars = target.ToCharArray();
            foreach (char c in chars)
            {
                // Only ASCII digits pass, so signs, decimal points and full-width digits make "-1"
                // and "1.5" false.
                if (c < '0' || '9' < c)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 対象文字列アルファベット・数値判定処理
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="maxLength">判定対象文字列の最大長さ</param>
        /// <param name="isAllow">判定対象文字列長さの補正</param>
        /// <returns>アルファベットと数値判定結果</returns>
        public static bool IsLetDig(String target, long maxLength, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            if (false == IsLength(target, 0L, maxLength, isAllow))
            {
                return false;
            }

            char[] chars = target.ToCharArray();
            foreach (char c in chars)
            {
                // A character passes if it is an ASCII letter or digit: "abc123" is true,
                // "abc_123" false.
                if ((c < 'A' || 'Z' < c) && (c < 'a' || 'z' < c))
                {
                    if (c < '0' || '9' < c)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 対象文字列アルファベット・数値・記号判定処理
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="maxLength">判定対象文字列の最大長さ</param>
        /// <param name="isAllow">判定対象文字列長さの補正</param>
        /// <returns>アルファベットと数値と記号判定結果</returns>
        public static bool IsLetDigSym(String target, long maxLength, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            if (false == IsLength(target, 0L, maxLength, isAllow))
            {
                return false;
            }

            char[] chars = target.ToCharArray();
            // So "a b!" passes, but a tab, a newline or "あ" fails.
            foreach (char c in chars)
            {
                //ASIICコードの表示可能文字幅のみ許可
                if (c < ' ' || '~' < c)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 対象文字列メールアドレス判定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="maxLength">判定対象文字列の最大長さ</param>
        /// <param name="isAllow">判定対象文字列長さの補正</param>
        /// <returns>メールアドレス判定結果</returns>
        public static bool IsMailAddress(String target, long maxLength, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            if (false == IsLength(target, 0L, maxLength, isAllow))
            {
                return false;
            }

            // The pattern needs word characters joined by single separators, an @, and at least
            // one dot after it. A doubled dot in the name, or a domain with no dot, does not
            // match. \w in .NET also matches non-ASCII letters and digits.
            String regex = "^\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*$";
            Regex rex = new System.Text.RegularExpressions.Regex(regex);
            return rex.IsMatch(target);
        }

        /// <summary>
        /// 対象文字列IPアドレス判定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="isAllow">判定対象文字列の補正</param>
        /// <returns>IPアドレス判定結果</returns>
        public static bool IsIPAddress(String target, bool isAllow)
        {
            //CASE:対象文字列空の場合
            if (true == IsNE(target))
            {
                return isAllow;
            }
            //CASE:ドット区切りの各値が0～255の範囲かを判定
            String[] data = target.Split('.');
            // Split always returns at least one element, so this check passes and the part count
            // decides: three or five parts give false.
            if (!(CgInstanceUtil.IsNull(data)))
            {
                if (4 != data.Length)
                {
                    return false;
                }

                for (int i = 0; i < data.Length; i++)
                {
                    int min = 0;
                    int max = 255;
                    // Each part must parse through the int overload of IsRange to a value from 0
                    // to 255. An empty part from ".." fails because isAllow is false here, and a
                    // part of 256 is out of range.
                    if (false == IsRange(data[i], min, max, false))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 対象文字列日付判定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="isAllow">判定対象文字列長さの補正</param>
        /// <returns>日付時刻判定結果</returns>
        public static bool IsYYYYMMDD(String target, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            // The accepted formats are whatever CgConvertUtil.ToDateTime parses. DateTime.MinValue
            // is the failure value, so text that parses to exactly that moment is reported false.
            DateTime work = CgConvertUtil.ToDateTime(target, DateTime.MinValue);
            return (DateTime.MinValue != work);
        }

        /// <summary>
        /// 対象文字列範囲指定判定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="minimum">最小値</param>
        /// <param name="maximum">最大値</param>
        /// <param name="isAllow">判定対象文字列の補正</param>
        /// <returns>範囲指定判定結果</returns>
        public static bool IsRange(String target, int minimum, int maximum, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            // Unparsable text becomes int.MinValue, which falls outside any range whose minimum is
            // larger. IsRange("300", 0, 255, false) is false.
            int value = CgConvertUtil.ToInt(target, int.MinValue);
            if ((minimum <= value && value <= maximum))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 対象文字列範囲指定判定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="minimum">最小値</param>
        /// <param name="maximum">最大値</param>
        /// <param name="isAllow">判定対象文字列の補正</param>
        /// <returns>範囲指定判定結果</returns>
        public static bool IsRange(String target, long minimum, long maximum, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            // Same scheme as the int overload, with long.MinValue as the failure value.
            long value = CgConvertUtil.ToLong(target, long.MinValue);
            if ((minimum <= value && value <= maximum))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 対象文字列範囲指定判定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="minimum">最小値</param>
        /// <param name="maximum">最大値</param>
        /// <param name="isAllow">判定対象文字列の補正</param>
        /// <returns>範囲指定判定結果</returns>
        public static bool IsRange(String target, double minimum, double maximum, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            double value = CgConvertUtil.ToDouble(target, double.NaN);
            // NaN marks a failed parse and is rejected by its own test before the bounds are
            // compared.
            if ((false == Double.IsNaN(value)) && (minimum <= value && value <= maximum))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 対象文字列範囲指定判定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="minimum">最小値</param>
        /// <param name="maximum">最大値</param>
        /// <param name="digitPlace">桁数</param>
        /// <param name="isAllow">判定対象文字列の補正</param>
        /// <returns>範囲指定判定結果</returns>
        public static bool IsRange(String target, double minimum, double maximum, long digitPlace, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            double value = CgConvertUtil.ToDouble(target, Double.NaN);
            if ((false == double.IsNaN(value)) && (minimum <= value && value <= maximum))
            {
                int work = 0;
                // Decimal places are counted from the text CgConvertUtil.ToString produces. For
                // 12.345 with digitPlace 2, the part after "." is "345", three digits, so the
                // result is false. Text without a "." counts as zero places.
                String cast = CgConvertUtil.ToString(value);

                //小数点判定
                int index = cast.IndexOf(".");
                if (index >= 0)
                {
                    cast = cast.Substring(index + 1);
                    work = cast.Length;
                }
                return (work <= digitPlace);
            }
            return false;
        }

        /// <summary>
        /// 対象文字列長さ判定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="minLength">判定対象の最小長さ</param>
        /// <param name="maxLength">判定対象の最大長さ</param>
        /// <param name="isAllow">判定対象の補正</param>
        /// <returns>長さ判定結果</returns>
        public static bool IsLength(String target, long minLength, long maxLength, bool isAllow)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            // An empty target never reaches this count, so minLength applies only to non-empty
            // text; "abc" with limits 1 to 3 is true.
            long work = target.Length;
            if (minLength <= work && work <= maxLength)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 対象文字列バイト数指定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="minLength">判定対象の最小長さ</param>
        /// <param name="maxLength">判定対象の最大長さ</param>
        /// <param name="isAllow">判定対象の補正</param>
        /// <returns>長さ判定結果</returns>
        public static bool IsByteLength(String target, long minLength, long maxLength, bool isAllow)
        {
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core and later, so the same text can give different byte counts.
            bool result = IsByteLength(target, minLength, maxLength, isAllow, Encoding.Default);
            return result;
        }

        /// <summary>
        /// 対象文字列バイト数指定
        /// </summary>
        /// <param name="target">判定対象文字列</param>
        /// <param name="minLength">判定対象の最小長さ</param>
        /// <param name="maxLength">判定対象の最大長さ</param>
        /// <param name="isAllow">判定対象の補正</param>
        /// <param name="encoding">エンコーディング</param>
        /// <returns>長さ判定結果</returns>
        public static bool IsByteLength(String target, long minLength, long maxLength, bool isAllow, Encoding encoding)
        {
            if (true == IsNE(target))
            {
                return isAllow;
            }

            // Counts bytes, not characters: in UTF-8, "あ" is 3 bytes, so it fails a maximum of 2.
            Int64 work = encoding.GetByteCount(target);
            if (minLength <= work && work <= maxLength)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 対象文字列の指定文字列取得処理
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="startIndex">文字列切り出し位置用インデックス</param>
        /// <param name="length">文字列切り出し長さ</param>
        /// <returns>切り出した文字列</returns>
        public static String Substring(String target, int startIndex, int length)
        {
            String result = null;
            try
            {
                // Any exception, such as a null target or a range past the end, gives null instead
                // of throwing.
                result = target.Substring(startIndex, length);
            }
            catch (System.Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// 対象文字列の指定文字列取得処理（全角文字列対象）
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="encoding">文字コード</param>
        /// <param name="startIndex">文字列切り出し位置用インデックス</param>
        /// <param name="length">文字列切り出し長さ</param>
        /// <returns>切り出した文字列</returns>
        public static String Substring(String target, Encoding encoding, int startIndex, int length)
        {
            String result = null;
            Byte[] work = null;
            Byte[] data = null;
            try
            {
                work = encoding.GetBytes(target);
                int index = 0;
                // The buffer always has length bytes, and positions past the end stay zero, so the
                // decoded text may end with NUL characters.
                data = new Byte[length];
                for (int i = 0; i < length; i++)
                {
                    // Example in UTF-8: "あいう" with startIndex 3 and length 3 copies the second
                    // character's three bytes and returns "い". Cutting inside a character decodes
                    // to a replacement character.
                    index = (i + startIndex);
                    if (index < work.Length)
                    {
                        data[i] = work[index];
                    }
                }
                result = encoding.GetString(data);
            }
            catch (System.Exception)
            {
                // A null target or encoding, or a negative startIndex or length, lands here and
                // gives null.
                result = null;
            }
            finally
            {
                work = null;
                data = null;
            }
            return result;
        }

        /// <summary>
        /// 16進数文字列に変換
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="encoding">文字コード</param>
        /// <returns>変換文字列</returns>
        public static String ToHexString(String target, Encoding encoding)
        {
            String result = null;
            Byte[] work = null;
            try
            {
                // Each byte of the encoded text adds two digits, so "AB" in ASCII gives "4142". An
                // empty target never enters the loop and returns null, not an empty string.
                work = encoding.GetBytes(target);
                for (int i = 0; i < work.Length; i++)
                {
                    // "X2" gives two hex digits per byte, so byte 10 gives "0A" and byte 255 gives
                    // "FF".
                    result += work[i].ToString("X2");
                }
            }
            catch (System.Exception)
            {
                result = null;
            }
            finally
            {
                work = null;
            }
            return result;
        }
    }
}
