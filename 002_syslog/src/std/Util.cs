using System.Globalization;

namespace std
{
    internal static class Util
    {
        /// <summary>
        /// The text as an integer, or null when it is none.
        /// </summary>
        public static int? ToIntNullable(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (int?)null;
        }
    }
}
