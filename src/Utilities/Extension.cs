/*
 * Adds string extension methods that turn text into numbers, booleans or a default value instead
 * of throwing, check formats, count characters and pick fields out of split text. Each parsing
 * method that takes no default calls its overload with empty string, 0 or 0.0, and TrimLength
 * builds on ToStringValue so that null counts as empty. encodeHexStr and decodeHexStr convert
 * between text and uppercase hex through the GBK code page, and both return an empty string when
 * conversion fails.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace PrintSystem.AppCode.Utilities
{
    /// <summary>
    /// 处理类型转换、默认值、字符串校验和Hex编码解码
    /// 扩充XX.ToXX()
    /// </summary>
    public static class Extension
    {

        #region 字符分隔标示
        /// <summary>
        /// Characters that FixedLength leaves out of its count: ASCII and full-width punctuation,
        /// plus space, CR and LF. Some characters such as '，' and '。' are listed twice, and the
        /// HashSet stores each of them once.
        /// </summary>
        static HashSet<char> splitChar = new HashSet<char>(new char[] { '.', '。', '@', '~', '～', '-', '—', '=', '！', '!', ' ', '\r', '\n', '／', '/', '·', '，', '、', '：', '，', '。', '＝', '·', '＋', '＊', '？', '＄', '＃', '＠', '：', '?', '+', '_', '*', '%', '#', '$' });
        #endregion



        #region [字符串操作]        

        #region 去除2端空格后的长度
        /// <summary>
        /// 去除2端空格后的长度
        /// </summary>
        public static int TrimLength(this string target)
        {
            // Null becomes empty before trimming, so null gives 0 and "  ab " gives 2.
            return target.ToStringValue().Trim().Length;
        }
        #endregion

        #region 返回字符串，默认为string.empty
        /// <summary>
        /// 返回字符串，默认为string.empty
        /// </summary>
        public static string ToStringValue(this string target)
        {
            return target.ToStringValue(string.Empty);
        }
        #endregion

        #region 返回字符串，默认为自定义默认值
        /// <summary>
        /// 返回字符串，默认为自定义默认值
        /// </summary>
        public static string ToStringValue(this string target, string defaultValue)
        {
            // A null default is turned into empty, so this overload never returns null.
            if (defaultValue == null) defaultValue = string.Empty;
            // Only null and "" fall back to the default; a whitespace-only string such as " " is
            // returned unchanged.
            return string.IsNullOrEmpty(target) ? defaultValue : target;
        }
        #endregion

        #region 返回整数，默认为0
        /// <summary>
        /// 返回整数，默认为0
        /// </summary>
        public static int ToInteger(this string target)
        {
            return target.ToInteger(0);
        }
        #endregion

        #region 返回整数，默认为自定义默认值
        /// <summary>
        /// 返回整数，默认为自定义默认值
        /// </summary>
        public static int ToInteger(this string target, int defaultValue)
        {
            int reval = defaultValue;
            // TryParse writes 0 into reval on failure, overwriting the default set above, so the
            // failure branch must return defaultValue itself; "12a", "" and null all give the
            // default.
            if (int.TryParse(target, out reval))
            {
                return reval;
            }
            else
            {
                return defaultValue;
            }
        }
        #endregion

        #region 返回浮点数，默认为0
        /// <summary>
        /// 返回浮点数，默认为0
        /// </summary>
        public static double ToDouble(this string target)
        {
            return target.ToDouble(0.0);
        }
        #endregion

        #region 返回浮点数，默认为自定义默认值
        /// <summary>
        /// 返回浮点数，默认为自定义默认值
        /// </summary>
        public static double ToDouble(this string target, double defaultValue)
        {
            double reval = defaultValue;
            // Parses with the current culture's number format, so how '.' and ',' are read depends
            // on the machine; ToDecimal behaves the same way.
            if (double.TryParse(target, out reval))
            {
                return reval;
            }
            else
            {
                return defaultValue;
            }
        }
        #endregion

        #region 返回Decimal，默认为0
        /// <summary>
        /// 返回Decimal，默认为0
        /// </summary>
        public static decimal ToDecimal(this string target)
        {
            return target.ToDecimal(0);
        }
        #endregion

        #region 返回Decimal，默认为自定义默认值
        /// <summary>
        /// 返回Decimal，默认为自定义默认值
        /// </summary>
        public static decimal ToDecimal(this string target, decimal defaultValue)
        {
            decimal reval = defaultValue;
            if (decimal.TryParse(target, out reval))
            {
                return reval;
            }
            else
            {
                return defaultValue;
            }
        }
        #endregion

        #region 判断是否bool类型，默认为false
        /// <summary>
        /// 判断是否bool类型，默认为false
        /// </summary>
        public static bool ToBoolen(this string target)
        {
            bool reval = false;
            // bool.TryParse accepts only "true" or "false", in any case and with surrounding
            // whitespace; anything else, including "1" and null, leaves reval false.
            bool.TryParse(target, out reval);
            return reval;
        }
        #endregion

        #region 判断是否为整数
        /// <summary>
        /// 判断是否为整数
        /// </summary>
        public static bool IsInteger(this string target)
        {
            // Asks int.TryParse, the parse ToInteger uses, directly: ToInteger returns 0 on
            // failure, so its result cannot tell a failure from a text such as "0", "00" or "-0".
            int value;
            return int.TryParse(target, out value);
        }
        #endregion

        #region 判断字符串是否是邮件格式
        /// <summary>
        /// 判断字符串是否是邮件格式
        /// </summary>
        public static bool IsEmail(this string target)
        {
            return StringValidation.IsEmail(target);
        }
        #endregion

        #region 判断字符串是否是手机号码格式
        /// <summary>
        /// 判断字符串是否是手机号码格式
        /// </summary>
        public static bool IsMobileNo(this string target)
        {
            return StringValidation.IsMobileNo(target);
        }

        public static bool IsLtMobileNo(this string target)
        {
            return StringValidation.IsLtMobileNo(target);
        }
        #endregion

        #region 判断字符串是否是IP地址格式
        /// <summary>
        /// 判断字符串是否是IP地址格式
        /// </summary>
        public static bool IsIPAddress(this string target)
        {
            return StringValidation.IsIPAddress(target);
        }
        #endregion

        #region 计算定长字符串
        /// <summary>
        /// 计算字符串长度
        /// 去除特殊字符
        /// </summary>
        public static int FixedLength(this string target)
        {
            int iLength = 0;
            // Iterating requires a non-null target; e.g. "A-1 2" counts A, 1 and 2 and gives 3.
            foreach (var item in target)
            {
                if (!splitChar.Contains(item))
                {
                    iLength++;
                }
            }
            return iLength;
        }
        #endregion

        #region 判断中文字数量
        public static int CountOfChineseLetter(this string target)
        {
            // Counts characters encoded as two bytes in GBK, the code page encodeHexStr uses, for
            // example "ab中" gives 4 - 3 = 1.
            return System.Text.Encoding.GetEncoding("GBK").GetBytes(target).Length - target.Length;
        }
        #endregion




        #region 取字符串中某个分节符index位置的值
        /// <summary>
        /// 取字符串中某个分节符index位置的值
        /// </summary>
        public static string ValueOfIndex(this string target, char split, int index)
        {
            return target.ValueOfIndex(split, index, string.Empty);
        }
        #endregion

        #region 取字符串中某个分节符index位置的值
        /// <summary>
        /// 取字符串中某个分节符index位置的值
        /// </summary>
        public static string ValueOfIndex(this string target, char split, int index, string defaultValue)
        {
            // Null or empty text returns the default without splitting; otherwise "a,b,c" with ','
            // and index 1 gives "b", and index 3 gives the default.
            if (string.IsNullOrEmpty(target)) return defaultValue;
            return target.Split(split).ValueOfIndex(index, defaultValue);
        }
        #endregion

        #region 取数组中某个index位置的值
        /// <summary>
        /// 取数组中某个index位置的值
        /// </summary>
        public static string ValueOfIndex(this string[] array, int index)
        {
            return array.ValueOfIndex(index, string.Empty);
        }
        #endregion

        #region 取数组中某个index位置的值
        /// <summary>
        /// 取数组中某个index位置的值
        /// </summary>
        public static string ValueOfIndex(this string[] array, int index, string defaultValue)
        {
            // A null array, or an index at or past the end, yields the default; empty segments
            // from split text, such as the middle of "a,,b", come back as "".
            if (array == null || index >= array.Length) return defaultValue;
            return array[index];
        }
        #endregion


        #endregion

        #region 全局函数

        #region 将字符串编码为Hex
        /// <summary>
        /// 将字符串编码为Hex  
        /// </summary>
        /// <param name="realStr">需要编码的字符串 </param>
        /// <returns>编码结果 </returns>
        public static string encodeHexStr(this string realStr)
        {
            // The code page selector is fixed at 15 here, so the GBK branch is the one taken.
            int p_Sender = 15;
            string strResult = "";
            try
            {

                byte[] bResult = null;
                if (p_Sender == 15)
                {
                    bResult = System.Text.Encoding.GetEncoding("GBK").GetBytes(realStr);
                }
                else if (p_Sender == 8)
                {
                    bResult = System.Text.Encoding.BigEndianUnicode.GetBytes(realStr);
                }
                else
                {
                    bResult = System.Text.Encoding.ASCII.GetBytes(realStr);
                }
                // Each byte becomes two uppercase hex digits, so "A" gives "41" and a character
                // stored in two GBK bytes gives four digits.
                for (int i = 0; i < bResult.Length; i++)
                {
                    strResult += bResult[i].ToString("X2");
                }
            }
            catch
            {

            }

            // A null input makes GetBytes throw, and the empty catch then leaves the result as "".
            return strResult;
        }
        #endregion

        #region 将Hex字符串解码
        /// <summary>
        /// 将Hex字符串解码 
        /// </summary>
        /// <param name="hexStr">待解码的字符串 </param>
        /// <returns>解码结果 </returns>
        public static string decodeHexStr(this string hexStr)
        {
            int p_Sender = 15;
            string strResult = "";
            try
            {

                // Pairs are read from the start and an odd trailing digit is ignored, so "414"
                // decodes only "41" to "A".
                int len = hexStr.Length / 2;
                byte[] bResult = new byte[len];
                for (Int32 i = 0; i < len; i++)
                {
                    string strTmp = hexStr.Substring(i * 2, 2);
                    // A pair that is not hex, such as "4G", throws FormatException, which the
                    // catch turns into an empty result; a null hexStr fails the same way at the
                    // Length call.
                    bResult[i] = byte.Parse(strTmp, System.Globalization.NumberStyles.AllowHexSpecifier);
                }



                if (p_Sender == 15)
                {
                    // The selector is fixed as in encodeHexStr, so the bytes are read back as GBK
                    // and decodeHexStr(encodeHexStr(s)) returns s for any text GBK can encode.
                    strResult = System.Text.Encoding.GetEncoding("GBK").GetString(bResult);
                }
                else if (p_Sender == 8)
                {
                    strResult = System.Text.Encoding.BigEndianUnicode.GetString(bResult);
                }
                else
                {
                    strResult = System.Text.Encoding.ASCII.GetString(bResult);
                }
            }
            catch
            {
            }
            return strResult;
        }
        #endregion

        #endregion


    }
}
