/*
 * Checks strings against fixed regular expressions. Each public method only supplies a pattern to
 * the private IsMatch, which rejects null or empty text before any matching.
 */
using System.Text.RegularExpressions;

namespace PrintSystem.AppCode.Utilities
{
    /// <summary>
    /// 字符串格式校验，空字符串一律为false
    /// </summary>
    public static class StringValidation
    {
        /// <summary>
        /// 判断是否邮件地址
        /// </summary>
        public static bool IsEmail(string target)
        {
            // A dotted part after the @ is required, so "zhang.san@" fails.
            return IsMatch(target, @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        }

        /// <summary>
        /// 判断是否大陆手机号码：1开头的11位数字
        /// </summary>
        public static bool IsMobileNo(string target)
        {
            return IsMatch(target, @"^1\d{10}$");
        }

        /// <summary>
        /// 判断是否联通手机号码：130-132、145、146、155、156、166、167、171、175、176、185、186号段
        /// </summary>
        public static bool IsLtMobileNo(string target)
        {
            // The three digits after the leading 1 must come from the listed ranges: "186…"
            // matches 8[56], while "138…" matches none.
            return IsMatch(target, @"^1(3[0-2]|4[56]|5[56]|6[67]|7[156]|8[56])\d{8}$");
        }

        /// <summary>
        /// 判断是否点分十进制的IPv4地址
        /// </summary>
        public static bool IsIPAddress(string target)
        {
            // The alternation limits each octet to 0–255 without leading zeros: "256" fails every
            // branch, and so does "01".
            return IsMatch(target, @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
        }

        private static bool IsMatch(string target, string pattern)
        {
            // Testing for null first also keeps Regex.IsMatch from throwing on a null input.
            return !string.IsNullOrEmpty(target) && Regex.IsMatch(target, pattern);
        }
    }
}
