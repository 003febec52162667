using System.Collections.Generic;
using System.Linq;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// The layout of one device line: the leading data values, then for each UI page its label
    /// followed by that page's values.
    /// </summary>
    public partial class DeviceFile
    {
        private const string CommaEscape = "&#44;";

        public static string GetUIPageLabel(int page)
        {
            return "[Page" + page + "]";
        }

        /// <summary>
        /// The values before the first page label.
        /// </summary>
        public static IEnumerable<string> GetDataValues(IEnumerable<string> values)
        {
            return values.TakeWhile(v => !IsUIPageLabel(v));
        }

        /// <summary>
        /// The values after the label of the given page, up to the next label; none when the page
        /// is missing.
        /// </summary>
        public static IEnumerable<string> GetUIPageValues(IEnumerable<string> values, int page)
        {
            return values.SkipWhile(v => v != GetUIPageLabel(page)).Skip(1).TakeWhile(v => !IsUIPageLabel(v));
        }

        public static string EscapeCommas(string value)
        {
            return value?.Replace(",", CommaEscape);
        }

        public static string UnescapeCommas(string value)
        {
            return value?.Replace(CommaEscape, ",");
        }

        private static bool IsUIPageLabel(string value)
        {
            return Enumerable.Range(1, 9).Any(i => value == GetUIPageLabel(i));
        }
    }
}
