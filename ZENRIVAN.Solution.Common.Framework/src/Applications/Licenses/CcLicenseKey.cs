/*
 * Turns a serial number and a usage period into a 32-character key, and turns such a key back into
 * those values. The plain form has ten digits of zero-padded serial number, eight digits each for
 * the start and end date, and six checksum digits. Key maps each digit through the table row for
 * its position. Decrypt reverses that lookup, parses the fields, recomputes the checksum and
 * compares. Encrypt and Decrypt both clear the stored values first and store new ones only when
 * every check passes, so a rejected input leaves the key empty and IsValid false.
 */
using System;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses
{
    /// <summary>
    /// ライセンスキークラス
    /// </summary>
    public class CcLicenseKey : IcLicenseKey
    {
            #region データ項目位置

            /// <summary>
            /// データ項目位置
            /// </summary>
            private enum EcKeyIndex
                : int
            {
                /// <summary>
                /// 通番
                /// </summary>
                SerialNo = 0,

                /// <summary>
                /// 使用開始日
                /// </summary>
                UseStartDate = 10,

                /// <summary>
                /// 使用終了日
                /// </summary>
                UseEndDate = 18,

                /// <summary>
                /// チェックサム
                /// </summary>
                CheckSum = 26,
            }

            #endregion

            #region データ項目長

            /// <summary>
            /// The field lengths add up to the key length, 10 + 8 + 8 + 6 = 32, and match the
            /// offsets 0, 10, 18 and 26 in EcKeyIndex.
            /// </summary>
            private const int _LENGTH_KEY       = 32; // ライセンスキー長
            private const int _LENGTH_SERIAL_NO = 10; // 通番長 (10進値)
            private const int _LENGTH_DATE      =  8; // 日付長 (yyyyMMdd)
            private const int _LENGTH_CHECK_SUM =  6; // チェックサム長 (10進値)

            /// <summary>
            /// Ten decimal digits hold at most 9999999999, so the upper bound keeps the padded
            /// serial inside its field; zero and negative values are rejected.
            /// </summary>
            private const long _MIN_SERIAL_NO = 1L;          // 通番最小値 (10進値)
            private const long _MAX_SERIAL_NO = 9999999999L; // 通番最大値 (10進値)

            #endregion

            /// <summary>
            /// 通番
            /// </summary>
            private long _serialNo;

            /// <summary>
            /// 使用開始日
            /// </summary>
            private DateTime _useStartDate;

            /// <summary>
            /// 使用終了日
            /// </summary>
            private DateTime _useEndDate;

            #region キーテーブル

            /// <summary>
            /// Row i serves key position i, so there must be one row per key character, and each
            /// row needs ten entries indexed by digit value. Key reads row[i][digit], and Decrypt
            /// searches row i for the character, so decoding matches only entries that are single
            /// characters. When entries repeat, the first one wins.
            /// </summary>
            private readonly string[][] _TABLES =
            {
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
                new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" },
            };

            #endregion

            /// <summary>
            /// 標準コンストラクタ
            /// </summary>
            public CcLicenseKey()
            {
                // The instance starts with the cleared markers long.MinValue and
                // DateTime.MinValue, which the validity checks reject.
                InitializeInstance();
            }

            /// <summary>
            /// コピーコンストラクタ
            /// </summary>
            /// <param name="source">コピー元</param>
            public CcLicenseKey(CcLicenseKey source)
            {
                // Only the three stored values are copied; the field initializer builds this
                // instance's own table.
                CloneInstance(source);
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~CcLicenseKey()
            {
            }

        /// <summary>
        /// 取得可否
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The checks run in order and stop at the first failure: serial in range, then
                // start date, then end date, each date differing from DateTime.MinValue. The order
                // of start and end is not compared here.
                bool result = true;

                if (result)
                {
                    result = IsValidSerialNo(SerialNo);
                }
                if (result)
                {
                    result = IsValidUseStartDate(UseStartDate);
                }
                if (result)
                {
                    result = IsValidUseEndDate(UseEndDate);
                }

                return result;
            }
        }

        /// <summary>
        /// 有効期限内か
        /// </summary>
        public bool IsUnexpired
        {
            get
            {
                DateTime useStartDate = UseStartDate;
                DateTime useEndDate = UseEndDate;
                DateTime today = DateTime.Today;

                // Both ends are inclusive and only today's date is used, so a key is still
                // unexpired on its end date. A cleared key, with both dates at DateTime.MinValue,
                // is never unexpired because today is later.
                return ((useStartDate <= today) && (today <= useEndDate));
            }
        }

        /// <summary>
        /// キー
        /// </summary>
        public string Key
        {
            get
            {
                string result = "";

                // Builds the plain digits from the stored values. This is meaningful only when
                // IsValid holds: every character is parsed as a digit below, and a cleared serial
                // of long.MinValue does not format as ten digits.
                string keyReal = string.Format("{0}{1}",
                        GetKeyWithoutCheckSum(SerialNo, UseStartDate, UseEndDate),
                        GetCheckSum(SerialNo, UseStartDate, UseEndDate));
                
                for (int i = 0; i < keyReal.Length; i++)
                {
                    // Each character is read as its digit value and used to index this position's
                    // table row, so the output has the same length as the plain text.
                    int number = Convert.ToInt32(Convert.ToString(keyReal[i]));

                    result += _TABLES[i][number];
                }

                return result;
            }
        }

        /// <summary>
        /// 通番
        /// </summary>
        public long SerialNo
        {
            get
            {
                return _serialNo;
            }
            // The setters are private: only Encrypt and Decrypt assign through them, while the
            // clear helpers and constructors write the fields directly.
            private set
            {
                long serialNo = value;

                if (serialNo != _serialNo)
                {
                    _serialNo = serialNo;
                }
            }
        }

        /// <summary>
        /// 使用開始日
        /// </summary>
        public DateTime UseStartDate
        {
            get
            {
                return _useStartDate;
            }
            private set
            {
                DateTime useStartDate = value;

                if (useStartDate != _useStartDate)
                {
                    _useStartDate = useStartDate;
                }
            }
        }

        /// <summary>
        /// 使用終了日
        /// </summary>
        public DateTime UseEndDate
        {
            get
            {
                return _useEndDate;
            }
            private set
            {
                DateTime useEndDate = value;

                if (useEndDate != _useEndDate)
                {
                    _useEndDate = useEndDate;
                }
            }
        }

        /// <summary>
        /// オブジェクトを複製する
        /// </summary>
        /// <returns>複製オブジェクト</returns>
        public object Clone()
        {
            // Clone goes through the copy constructor, so the copy holds its own values and table.
            return new CcLicenseKey(this);
        }

        /// <summary>
        /// クリアする
        /// </summary>
        public void Clear()
        {
            // All three values are reset to the cleared markers, after which IsValid is false.
            ClearData();
        }

        /// <summary>
        /// 暗号化する
        /// </summary>
        /// <param name="serialNo">通番</param>
        /// <param name="useStartDate">使用開始日</param>
        /// <param name="useEndDate">使用終了日</param>
        public void Encrypt(long serialNo, DateTime useStartDate, DateTime useEndDate)
        {
            bool success = true;

            // The serial must lie between 1 and 9999999999, and the start must not be after the
            // end. For example, serial 0 or a start later than the end leaves the key cleared.
            if (success)
            {
                success = IsValidSerialNo(serialNo);
            }
            if (success)
            {
                success = IsValidUseDate(useStartDate, useEndDate);
            }

            // Clearing happens before the check result is applied, so a rejected call also
            // discards any previously stored key.
            ClearData();

            // Only the values are stored here; Key produces the key text on demand.
            if (success)
            {
                SerialNo = serialNo;
                UseStartDate = useStartDate;
                UseEndDate = useEndDate;
            }
        }

        /// <summary>
        /// 復号する
        /// </summary>
        /// <param name="key">キー</param>
        public void Decrypt(string key)
        {
            bool success = true;

            if (success)
            {
                // A key rejected by CgStringUtil.IsNE, or one whose length is not 32, fails before
                // any decoding.
                success = !CgStringUtil.IsNE(key);
            }
            if (success)
            {
                success = (key.Length == _LENGTH_KEY);
            }

            string keyReal = "";

            if (success)
            {
                for (int i = 0; i < key.Length; i++)
                {
                    // int.MinValue marks "not found". A character missing from its row keeps that
                    // marker, fails the 0 to 9 range test and stops decoding.
                    int number = int.MinValue;
                    string charText = Convert.ToString(key[i]);

                    // Row i is searched in order, so the first matching entry gives the digit
                    // value.
                    for (int j = 0; j < _TABLES[i].Length; j++)
                    {
                        if (charText == _TABLES[i][j])
                        {
                            number = j;
                            break;
                        }
                    }

                    if (0 <= number && number <= 9)
                    {
                        keyReal += Convert.ToString(number);
                    }
                    else
                    {
                        success = false;
                        break;
                    }
                }
            }

            long serialNo = long.MinValue;
            DateTime useStartDate = DateTime.MinValue;
            DateTime useEndDate = DateTime.MinValue;

            if (success)
            {
                int start = (int)EcKeyIndex.SerialNo;
                // Each field is cut from the decoded digits at its EcKeyIndex offset and length.
                // The string check tests only the length and whether the text converts; the value
                // range is left to IsValid.
                string serialNoText = keyReal.Substring(start, _LENGTH_SERIAL_NO);

                success = IsValidSerialNo(serialNoText);

                if (success)
                {
                    serialNo = Convert.ToInt64(serialNoText);
                }
            }
            if (success)
            {
                int start = (int)EcKeyIndex.UseStartDate;
                // The date text is parsed once to validate it and again to store it. Text that
                // ToDateTime cannot turn into a date fails the whole key.
                string useStartDateText = keyReal.Substring(start, _LENGTH_DATE);

                success = IsValidUseStartDate(useStartDateText);

                if (success)
                {
                    useStartDate = ToDateTime(useStartDateText);
                }
            }
            if (success)
            {
                int start = (int)EcKeyIndex.UseEndDate;
                string useEndDateText = keyReal.Substring(start, _LENGTH_DATE);

                success = IsValidUseEndDate(useEndDateText);

                if (success)
                {
                    useEndDate = ToDateTime(useEndDateText);
                }
            }
            if (success)
            {
                // The last six decoded digits are compared as text with the checksum recomputed
                // from the parsed serial and dates, and a mismatch rejects the key.
                int start = (int)EcKeyIndex.CheckSum;
                string checkSumreal = keyReal.Substring(start, _LENGTH_CHECK_SUM);
                string checkSum = GetCheckSum(serialNo, useStartDate, useEndDate);

                success = (checkSumreal == checkSum);
            }

            // As in Encrypt, the old values are always discarded, so a failed decode leaves the
            // key cleared.
            ClearData();

            if (success)
            {
                SerialNo = serialNo;
                UseStartDate = useStartDate;
                UseEndDate = useEndDate;
            }
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        private void InitializeInstance()
        {
            // long.MinValue and DateTime.MinValue serve as "no value" markers, and the validity
            // checks reject both.
            _serialNo = long.MinValue;

            _useStartDate = DateTime.MinValue;
            _useEndDate   = DateTime.MinValue;
        }

        /// <summary>
        /// インスタンスを複製する
        /// </summary>
        /// <param name="source">複製元</param>
        private void CloneInstance(CcLicenseKey source)
        {
            _serialNo = source._serialNo;
            _useStartDate = source._useStartDate;
            _useEndDate = source._useEndDate;
        }

        /// <summary>
        /// 通番をクリアする
        /// </summary>
        private void ClearSerialNo()
        {
            _serialNo = long.MinValue;
        }

        /// <summary>
        /// 使用開始日をクリアする
        /// </summary>
        private void ClearUseStartDate()
        {
            _useStartDate = DateTime.MinValue;
        }

        /// <summary>
        /// 使用終了日をクリアする
        /// </summary>
        private void ClearUseEndDate()
        {
            _useEndDate = DateTime.MinValue;
        }

        /// <summary>
        /// データをクリアする
        /// </summary>
        private void ClearData()
        {
            ClearSerialNo();
            ClearUseStartDate();
            ClearUseEndDate();
        }

        /// <summary>
        /// 取得可能な通番かを取得する
        /// </summary>
        /// <param name="serialNo">通番</param>
        /// <returns>取得可否</returns>
        private bool IsValidSerialNo(long serialNo)
        {
            bool result = true;

            if (result)
            {
                // The range is inclusive: 1 and 9999999999 pass, while 0 and 10000000000 fail.
                result = ((_MIN_SERIAL_NO <= serialNo) && (serialNo <= _MAX_SERIAL_NO));
            }

            return result;
        }

        /// <summary>
        /// 取得可能な通番かを取得する
        /// </summary>
        /// <param name="serialNo">通番</param>
        /// <returns>取得可否</returns>
        private bool IsValidSerialNo(string serialNo)
        {
            bool result = true;

            if (result)
            {
                result = !CgStringUtil.IsNE(serialNo);
            }
            if (result)
            {
                // Exactly ten characters are required. The text must also convert through
                // CgConvertUtil.ToLong, whose fallback long.MinValue marks a failure.
                result = (serialNo.Length == _LENGTH_SERIAL_NO);
            }
            if (result)
            {
                long serialNoNumber = CgConvertUtil.ToLong(serialNo, long.MinValue);

                result = (serialNoNumber != long.MinValue);
            }

            return result;
        }

        /// <summary>
        /// 取得可能な日付かを取得する
        /// </summary>
        /// <param name="useStartDate">使用開始日</param>
        /// <param name="useEndDate">使用終了日</param>
        /// <returns>取得可否</returns>
        private bool IsValidUseDate(DateTime useStartDate, DateTime useEndDate)
        {
            bool result = true;

            if (result)
            {
                // Equal dates pass, so a one-day period is allowed.
                result = (useStartDate <= useEndDate);
            }

            return result;
        }

        /// <summary>
        /// 取得可能な使用開始日かを取得する
        /// </summary>
        /// <param name="useStartDate">使用開始日</param>
        /// <returns>取得可否</returns>
        private bool IsValidUseStartDate(DateTime useStartDate)
        {
            bool result = true;

            if (result)
            {
                // DateTime.MinValue doubles as the cleared marker, so a date equal to it counts as
                // absent.
                result = (useStartDate != DateTime.MinValue);
            }

            return result;
        }

        /// <summary>
        /// 取得可能な使用開始日かを取得する
        /// </summary>
        /// <param name="useStartDate">使用開始日</param>
        /// <returns>取得可否</returns>
        private bool IsValidUseStartDate(string useStartDate)
        {
            bool result = true;

            if (result)
            {
                DateTime useStartDateTime = ToDateTime(useStartDate);
                
                // ToDateTime returns DateTime.MinValue for any text it cannot read, so that value
                // means invalid here.
                result = (useStartDateTime != DateTime.MinValue);
            }

            return result;
        }

        /// <summary>
        /// 取得可能な使用終了日かを取得する
        /// </summary>
        /// <param name="useEndDate">使用終了日</param>
        /// <returns>取得可否</returns>
        private bool IsValidUseEndDate(DateTime useEndDate)
        {
            bool result = true;

            if (result)
            {
                result = (useEndDate != DateTime.MinValue);
            }

            return result;
        }

        /// <summary>
        /// 取得可能な使用終了日かを取得する
        /// </summary>
        /// <param name="useEndDate">使用終了日</param>
        /// <returns>取得可否</returns>
        private bool IsValidUseEndDate(string useEndDate)
        {
            bool result = true;

            if (result)
            {
                DateTime useEndDateTime = ToDateTime(useEndDate);

                result = (useEndDateTime != DateTime.MinValue);
            }

            return result;
        }

        /// <summary>
        /// 時刻を取得する
        /// </summary>
        /// <param name="yyyymmdd">時刻表記 (yyyyMMdd)</param>
        /// <returns>時刻</returns>
        private DateTime ToDateTime(string yyyymmdd)
        {
            DateTime time = DateTime.MinValue;
            bool success = true;

            if (success)
            {
                success = !CgStringUtil.IsNE(yyyymmdd);
            }
            if (success)
            {
                // Exactly eight characters are required; fewer or more return DateTime.MinValue
                // without parsing.
                success = (yyyymmdd.Length == _LENGTH_DATE);
            }

            if (success)
            {
                // Positions 0-3 give the year, 4-5 the month and 6-7 the day. They are passed as
                // text to CgConvertUtil.ToDateTime with DateTime.MinValue as the fallback.
                string year = yyyymmdd.Substring(0, 4);
                string month = yyyymmdd.Substring(4, 2);
                string day = yyyymmdd.Substring(6, 2);

                time = CgConvertUtil.ToDateTime(year, month, day, DateTime.MinValue);
            }

            return time;
        }

        /// <summary>
        /// チェックサム無しのキーを取得する
        /// </summary>
        /// <param name="serialNo">通番</param>
        /// <param name="useStartDate">使用開始日</param>
        /// <param name="useEndDate">使用終了日</param>
        /// <returns>チェックサム無しキー</returns>
        private string GetKeyWithoutCheckSum(long serialNo,
                                             DateTime useStartDate,
                                             DateTime useEndDate)
        {
            EgDateTimeFormat dateFormat = EgDateTimeFormat.YYYYMMDD;
            // Serial 1 pads to 0000000001, and both dates are formatted with
            // EgDateTimeFormat.YYYYMMDD. A valid key gives the 26 digits that the checksum covers.
            string keyRealWithoutCheckSum = string.Format("{0}{1}{2}",
                    serialNo.ToString().PadLeft(_LENGTH_SERIAL_NO, '0'),
                    CgDateTimeUtil.ToString(useStartDate, dateFormat),
                    CgDateTimeUtil.ToString(useEndDate, dateFormat));

            return keyRealWithoutCheckSum;
        }

        /// <summary>
        /// チェックサムを取得する
        /// </summary>
        /// <param name="serialNo">通番</param>
        /// <param name="useStartDate">使用開始日</param>
        /// <param name="useEndDate">使用終了日</param>
        /// <returns>チェックサム</returns>
        private string GetCheckSum(long serialNo, DateTime useStartDate, DateTime useEndDate)
        {
            string keyWithoutCheckSum = GetKeyWithoutCheckSum(serialNo, useStartDate, useEndDate);
            long total = 0L;
            
            for (int i = 0; i < keyWithoutCheckSum.Length; i++)
            {
                // Each digit gets one added so that a zero still counts. It is then multiplied by
                // (i mod j + 1) for j = 3, 5, 7, 9, 11, 13, 15, which weights it by position.
                long digital = Convert.ToInt64(Convert.ToString(keyWithoutCheckSum[i])) + 1L;

                for (int j = 3; j <= 15; j += 2)
                {
                    // At i = 0 every factor is 1, so digit d contributes d + 1. At i = 2 every
                    // factor is 3, so digit 4 contributes 5 × 3^7 = 10935.
                    digital = digital * (i % j + 1);
                }

                total += digital;
            }

            // The total is padded to at least six digits and its first six are kept, so 1234
            // becomes 001234 and 12345678 becomes 123456.
            string checkSum = total.ToString().PadLeft(_LENGTH_CHECK_SUM, '0');

            return checkSum.Substring(0, _LENGTH_CHECK_SUM);
        }
    }
}
