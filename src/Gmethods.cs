/*
 * Builds query URLs and converts Chinese text. It percent-encodes strings (byte by byte for
 * GB2312, UTF-8 otherwise), reads or rewrites one query parameter by regex, and maps between
 * simplified and traditional Chinese through the Win32 LCMapString call. All methods are static
 * and share no state.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Text;
using System.Text.RegularExpressions;

namespace GarteTec
{
    class Gmethods
    {
        /// <summary>
        /// Win32 values passed to LCMapString; the two LCMAP flags choose the direction of
        /// conversion.
        /// </summary>
        internal const int LOCALE_SYSTEM_DEFAULT = 0x0800;
        internal const int LCMAP_SIMPLIFIED_CHINESE = 0x02000000;
        internal const int LCMAP_TRADITIONAL_CHINESE = 0x04000000;
        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int LCMapString(int Locale, int dwMapFlags, string lpSrcStr, int cchSrc, [Out] string lpDestStr, int cchDest);

        /// <summary>
        /// Only the exact name "GB2312" selects byte-wise encoding, where every byte, ASCII
        /// included, becomes lowercase %xx, so "A" gives "%41"; any other name falls back to UTF-8
        /// escaping.
        /// </summary>
        public static string UrlEncode(string unEncodedString, string GetEncoding)
        {
            if (GetEncoding == "GB2312")
            { return string.Concat(System.Text.Encoding.GetEncoding(GetEncoding).GetBytes(unEncodedString).Select(x => "%" + x.ToString("x2")).ToArray()); }
            else
            { return Uri.EscapeDataString(unEncodedString); }
        }

        public static string UrlEncode2(string unEncodedString)
        {
            return Uri.EscapeDataString(unEncodedString);
        }
              
        public static string ToSimplified(string pSource)
        {

            // A buffer of spaces as long as the source receives the mapped characters, and the
            // output is capped at the source length.
            string pTarget = new string(' ', pSource.Length);
            int rc = LCMapString(LOCALE_SYSTEM_DEFAULT, LCMAP_SIMPLIFIED_CHINESE, pSource, pSource.Length, pTarget, pSource.Length);
            return pTarget;

        }

        public static string ToTraditional(string pSource)
        {

            string pTarget = new string(' ', pSource.Length);
            int rc = LCMapString(LOCALE_SYSTEM_DEFAULT, LCMAP_TRADITIONAL_CHINESE, pSource, pSource.Length, pTarget, pSource.Length);
            return pTarget;

        }

        public static string replaceQueryString(string url, string key, string value)
        {
            // The key and the value are escaped, so no character in them acts as
            // regex syntax. Only non-empty values are replaced, and every occurrence of the key
            // changes.
            return Regex.Replace(url, "([?&]" + Regex.Escape(key) + ")=[^?&]+", "$1=" + value.Replace("$", "$$"));
        }

        public static string getQueryString(string url, string key)
        {
            // For url "a?x=1&y=2" and key "x" the match is "?x=1" and group 1 is "?x", so removing
            // "?x=" leaves "1". Only the first occurrence is read, and a missing or empty value
            // yields "".
            Match match = Regex.Match(url, "([?&]" + Regex.Escape(key) + ")=[^?&]+");
            if (match.Success)
                return match.Value.Replace(match.Groups[1].Value + "=", "");
            return "";
        }
    }

}
