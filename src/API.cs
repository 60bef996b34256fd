/*
 * Small standalone helpers for slicing strings and for converting between hex text, 16-bit values
 * and characters, with no shared state. The slicing helpers return an empty string for a null
 * input instead of throwing.
 */
using System;
using System.Globalization;

namespace JALLEZA
{
    /// <summary>
    /// 文字列・16進変換の共通関数
    /// </summary>
    public static class API
    {
        /// <summary>
        /// 右からn文字
        /// </summary>
        public static string Right(string str, int n)
        {
            if (str == null) return string.Empty;
            // When n is at least the length, the whole string comes back; e.g. Right("ABCDE", 2)
            // takes Substring(3) and gives "DE".
            return n >= str.Length ? str : str.Substring(str.Length - n);
        }

        /// <summary>
        /// 左からn文字
        /// </summary>
        public static string Left(string str, int n)
        {
            if (str == null) return string.Empty;
            return n >= str.Length ? str : str.Substring(0, n);
        }

        /// <summary>
        /// start文字目（1から）以降
        /// </summary>
        public static string Mid(string str, int start)
        {
            if (str == null || start > str.Length) return string.Empty;
            // start counts from 1, so Mid("ABCDE", 2) gives "BCDE", and a start past the last
            // character returns empty through the check above.
            return str.Substring(start - 1);
        }

        /// <summary>
        /// 16ビット値を16進文字列（大文字）にする
        /// </summary>
        public static string ConvShortToHex(short value)
        {
            // Upper-case hex with no padding: 10 gives "A", and -1 gives "FFFF".
            return ((ushort)value).ToString("X");
        }

        /// <summary>
        /// 文字コードを1文字の文字列にする
        /// </summary>
        public static string ConvByteToString(byte code)
        {
            return ((char)code).ToString();
        }

        /// <summary>
        /// 16進文字列を数値にする
        /// </summary>
        public static int ConvHexToInt(string hex)
        {
            // Surrounding whitespace is trimmed first; HexNumber takes no "0x" prefix or sign, and
            // a string it cannot parse throws FormatException.
            return int.Parse(hex.Trim(), NumberStyles.HexNumber);
        }
    }
}
